// Stands for the IM SDK's com.garteria.ecsdk.im.ESpeakStatus (the vendor's SDK, not to be had): the
// Java enum of a member's speak status, which the binding's group manager files pass through JNI.
// Nothing here reads its values.
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk.IM
{
    public sealed class ESpeakStatus : Java.Lang.Enum
    {
        ESpeakStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
