// Stand-in for the Android host: java.lang.Enum, base of the bound Java enums.
using System;
using Android.Runtime;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        protected Enum(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
