// Stand-in for the Umeng share SDK: the sign-in and share listeners that UserCenterService extends
// (nested in the binding's SocializeListeners, so this piece is compiled into the 011 project).
using Android.Runtime;

namespace Com.Umeng.Socialize.Controller.Listener
{
    public abstract partial class SocializeListeners
    {
        [Register("com/umeng/socialize/controller/listener/SocializeListeners$OauthListener", DoNotGenerateAcw = true)]
        public interface IOauthListener : IJavaObject
        {
        }

        [Register("com/umeng/socialize/controller/listener/SocializeListeners$ShareListener", DoNotGenerateAcw = true)]
        public interface IShareListener : IJavaObject
        {
        }
    }
}
