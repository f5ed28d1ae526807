using Android.Content;
using Android.App;
using Com.Umeng.Socialize.Bean;
using Com.Umeng.Socialize.Controller.Listener;
using Com.Umeng.Socialize.Controller;
using Com.Umeng.Socialize.Common;

namespace Com.Umeng.Socialize.Onekeyshare
{
}
