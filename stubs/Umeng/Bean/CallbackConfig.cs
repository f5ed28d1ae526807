// Stand-in for the Umeng share SDK: the listener type that CallbackConfig registers (nested in the
// binding's CallbackConfig, so this piece is compiled into the 011 project).
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    public partial class CallbackConfig
    {
        [Register("com/umeng/socialize/bean/CallbackConfig$ICallbackListener", "", "Com.Umeng.Socialize.Bean.CallbackConfig/ICallbackListenerInvoker")]
        public interface ICallbackListener : IJavaObject
        {
        }
    }
}
