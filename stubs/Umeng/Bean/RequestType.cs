// Stand-in for the Umeng share SDK: the kind of request a controller serves.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/RequestType", DoNotGenerateAcw = true)]
    public sealed class RequestType : Java.Lang.Enum
    {
        internal RequestType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
