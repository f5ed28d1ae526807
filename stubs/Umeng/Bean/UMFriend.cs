// Stand-in for the Umeng share SDK: a friend on a platform.
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/UMFriend", DoNotGenerateAcw = true)]
    public class UMFriend : Java.Lang.Object
    {
    }
}
