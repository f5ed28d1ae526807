// Stand-in for the Umeng share SDK: the comment service (the members its invoker implements).
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller
{
    [Register("com/umeng/socialize/controller/CommentService", "", "Com.Umeng.Socialize.Controller.ICommentServiceInvoker")]
    public interface ICommentService : IJavaObject, IDisposable
    {
        void GetComments(Android.Content.Context p0, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IFetchCommetsListener p1, long p2);

        void OpenComment(Android.Content.Context p0, bool p1);

        void PostComment(Android.Content.Context p0, Com.Umeng.Socialize.Bean.UMComment p1, Com.Umeng.Socialize.Controller.Listener.SocializeListeners.IMulStatusListener p2, params Com.Umeng.Socialize.Bean.ShareMedia[] p3);
    }
}
