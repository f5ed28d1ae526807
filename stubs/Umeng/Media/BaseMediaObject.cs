// Stand-in for the Umeng share SDK: base of the media objects; BaseMediaObjectInvoker reaches a
// Java instance of it through JNI.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Umeng.Socialize.Media
{
    [Register("com/umeng/socialize/media/BaseMediaObject", DoNotGenerateAcw = true)]
    public abstract class BaseMediaObject : Java.Lang.Object, IUMediaObject
    {
        internal static IntPtr java_class_handle;

        internal static IntPtr class_ref
        {
            get { return JNIEnv.FindClass("com/umeng/socialize/media/BaseMediaObject", ref java_class_handle); }
        }

        protected BaseMediaObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public abstract bool IsMultiMedia { get; }

        public abstract UMediaObjectMediaType MediaType { get; }

        public abstract byte[] ToByte();

        public abstract void ToByte(IUMediaObjectFetchMediaDataListener p0);

        public abstract IDictionary<string, Java.Lang.Object> ToUrlExtraParams();
    }
}
