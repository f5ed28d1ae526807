// Stands for the IM SDK's com.garteria.ecsdk.im.ECGroupMember (the vendor's SDK, not to be had): a member of a chat group,
// which the binding's group manager files pass through JNI. Nothing here reads its members.
using System;

namespace Com.Garteria.Ecsdk.IM
{
    public class ECGroupMember : Java.Lang.Object
    {
    }
}
