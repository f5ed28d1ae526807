// Stand-in for the Android host: java.util.Map as a managed dictionary. No Java VM here: the map
// of a zero handle is null and a dictionary hands Java no handle.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
    public class JavaDictionary : Java.Lang.Object
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IDictionary dictionary)
        {
            return IntPtr.Zero;
        }
    }

    public class JavaDictionary<K, V> : JavaDictionary
    {
        public static new IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return null;
        }

        public static IntPtr ToLocalJniHandle(IDictionary<K, V> dictionary)
        {
            return IntPtr.Zero;
        }
    }
}
