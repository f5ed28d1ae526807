// Stand-in for the Umeng share SDK: an image to share.
using Android.Runtime;

namespace Com.Umeng.Socialize.Media
{
    [Register("com/umeng/socialize/media/UMImage", DoNotGenerateAcw = true)]
    public class UMImage : Java.Lang.Object
    {
    }
}
