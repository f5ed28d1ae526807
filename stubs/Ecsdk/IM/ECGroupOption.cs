// Stands for the IM SDK's com.garteria.ecsdk.im.ECGroupOption (the vendor's SDK, not to be had): a group's message settings,
// which the binding's group manager files pass through JNI. Nothing here reads its members.
using System;

namespace Com.Garteria.Ecsdk.IM
{
    public class ECGroupOption : Java.Lang.Object
    {
    }
}
