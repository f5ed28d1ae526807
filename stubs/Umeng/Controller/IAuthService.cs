// Stand-in for the Umeng share SDK: the sign-in (OAuth) service (the members its invoker implements).
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller
{
    [Register("com/umeng/socialize/controller/AuthService", "", "Com.Umeng.Socialize.Controller.IAuthServiceInvoker")]
    public interface IAuthService : IJavaObject, IDisposable
    {
        void CheckTokenExpired(Android.Content.Context p0, Com.Umeng.Socialize.Bean.ShareMedia[] p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p2);

        void DeleteOauth(Android.Content.Context p0, Com.Umeng.Socialize.Bean.ShareMedia p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2);

        void DoOauthVerify(Android.Content.Context p0, Com.Umeng.Socialize.Bean.ShareMedia p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMAuthListener p2);

        void GetPlatformKeys(Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IUMDataListener p1);

        void UploadToken(Android.Content.Context p0, Com.Umeng.Socialize.Bean.UMToken p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.ISocializeClientListener p2);
    }
}
