// Stand-in for the Umeng share SDK: a message to share.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/UMShareMsg", DoNotGenerateAcw = true)]
    public class UMShareMsg : Java.Lang.Object
    {
    }
}
