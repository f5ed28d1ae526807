// Stand-in for the Umeng share SDK: the share settings of a controller.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/SocializeConfig", DoNotGenerateAcw = true)]
    public class SocializeConfig : Java.Lang.Object
    {
    }
}
