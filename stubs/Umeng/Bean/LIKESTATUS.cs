// Stand-in for the Umeng share SDK: liked or not.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/LIKESTATUS", DoNotGenerateAcw = true)]
    public sealed class LIKESTATUS : Java.Lang.Enum
    {
        internal LIKESTATUS(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
