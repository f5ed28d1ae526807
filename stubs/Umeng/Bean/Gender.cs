// Stand-in for the Umeng share SDK: a user's gender.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/Gender", DoNotGenerateAcw = true)]
    public sealed class Gender : Java.Lang.Enum
    {
        internal Gender(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
