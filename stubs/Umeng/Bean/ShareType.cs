// Stand-in for the Umeng share SDK: how a share was made.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/ShareType", DoNotGenerateAcw = true)]
    public sealed class ShareType : Java.Lang.Enum
    {
        internal ShareType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
