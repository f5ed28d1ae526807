// Stand-in for the Umeng share SDK: a platform's access token.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/UMToken", DoNotGenerateAcw = true)]
    public class UMToken : Java.Lang.Object
    {
    }
}
