// Stand-in for the Umeng share SDK: an account on a platform.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/SnsAccount", DoNotGenerateAcw = true)]
    public class SnsAccount : Java.Lang.Object
    {
    }
}
