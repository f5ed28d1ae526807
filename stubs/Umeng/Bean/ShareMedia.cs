// Stand-in for the Umeng share SDK: the platforms a share or sign-in goes to (SHARE_MEDIA).
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/SHARE_MEDIA", DoNotGenerateAcw = true)]
    public sealed class ShareMedia : Java.Lang.Enum
    {
        internal ShareMedia(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
