// Stand-in for the Umeng share SDK: a response of the share server and its status.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Net.Utils
{
    [Register("com/umeng/socialize/net/utils/UResponse", DoNotGenerateAcw = true)]
    public class UResponse : Java.Lang.Object
    {
        [Register("com/umeng/socialize/net/utils/UResponse$STATUS", DoNotGenerateAcw = true)]
        public sealed class STATUS : Java.Lang.Enum
        {
            internal STATUS(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }
    }
}
