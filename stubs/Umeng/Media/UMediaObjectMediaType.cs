// Stand-in for the Umeng share SDK: the kind of a media object (UMediaObject.MediaType).
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Media
{
    [Register("com/umeng/socialize/media/UMediaObject$MediaType", DoNotGenerateAcw = true)]
    public sealed class UMediaObjectMediaType : Java.Lang.Enum
    {
        internal UMediaObjectMediaType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
