// Stand-in for the Android host: java.util.List as a managed list. No Java VM here: the list of a
// zero handle is null and a list hands Java no handle.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public class JavaList : Java.Lang.Object
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IList list)
        {
            return IntPtr.Zero;
        }
    }

    public class JavaList<T> : JavaList
    {
        public static new IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IList<T> list)
        {
            return IntPtr.Zero;
        }
    }
}
