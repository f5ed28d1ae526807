// Stand-in for the Umeng share SDK: a platform added by the app to the share board.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/CustomPlatform", DoNotGenerateAcw = true)]
    public class CustomPlatform : Java.Lang.Object
    {
    }
}
