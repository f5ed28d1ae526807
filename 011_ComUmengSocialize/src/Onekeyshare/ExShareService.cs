using Android.Content;
using Android.App;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Controller.Listener;
using Com.Umeng.Socialize.Controller;
using Com.Umeng.Socialize.Controller.Listener.SocializeListeners;
using Com.Umeng.Socialize.Common;
using Com.Umeng.Socialize.Handler;
using Com.Umeng.Socialize.Onekeyshare.View;

namespace Com.Umeng.Socialize.Onekeyshare
{
}
