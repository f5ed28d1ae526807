// Stand-in for the Umeng share SDK: a background task (UMWXHandler.LoadResourceTask derives from it).
using System;
using Android.Runtime;

namespace Com.Umeng.Socialize.Common
{
    [Register("com/umeng/socialize/common/UMAsyncTask", DoNotGenerateAcw = true)]
    public abstract class UMAsyncTask : Java.Lang.Object
    {
        protected UMAsyncTask(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected abstract Java.Lang.Object DoInBackground();
    }
}
