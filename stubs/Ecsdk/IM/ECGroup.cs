// Stands for the IM SDK's com.garteria.ecsdk.im.ECGroup (the vendor's SDK, not to be had): a chat group,
// which the binding's group manager files pass through JNI. Nothing here reads its members.
using System;

namespace Com.Garteria.Ecsdk.IM
{
    public class ECGroup : Java.Lang.Object
    {
    }
}
