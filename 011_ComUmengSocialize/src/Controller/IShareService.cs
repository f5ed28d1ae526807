using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Controller.Listener.SocializeListeners;
using Android.Content;
using Java.Lang;
using Com.Umeng.Socialize.Common;
using Com.Umeng.Socialize.Handler;
using Android.App;

namespace Com.Umeng.Socialize.Controller
{
    public partial interface IShareService
    {
    }
}
