// Stand-in for the Umeng share SDK: a media object (image, music, video) to share.
using Android.Runtime;

namespace Com.Umeng.Socialize.Media
{
    [Register("com/umeng/socialize/media/UMediaObject", DoNotGenerateAcw = true)]
    public interface IUMediaObject : IJavaObject
    {
    }
}
