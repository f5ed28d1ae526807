// Stand-in for the Umeng share SDK: a platform shown on the share board.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/SnsPlatform", DoNotGenerateAcw = true)]
    public class SnsPlatform : Java.Lang.Object
    {
    }
}
