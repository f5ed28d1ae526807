// Stand-in for the Umeng share SDK: base of the messages (comments) sent to the share server.
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Bean
{
    [Register("com/umeng/socialize/bean/BaseMsg", DoNotGenerateAcw = true)]
    public class BaseMsg : Java.Lang.Object
    {
        protected BaseMsg(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
