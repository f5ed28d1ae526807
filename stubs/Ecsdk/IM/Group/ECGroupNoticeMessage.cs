// Stands for the IM SDK's com.garteria.ecsdk.im.group.ECGroupNoticeMessage (the vendor's SDK, not
// to be had): the base of the group notices (ECJoinGroupMsg, ECProposerMsg, ECReplyInviteGroupMsg,
// ECReplyJoinGroupMsg in the binding), with the Java enum of their kinds.
using System;
using Android.Runtime;

namespace Com.Garteria.Ecsdk.IM.Group
{
    public class ECGroupNoticeMessage : Java.Lang.Object
    {
        public sealed class ECGroupMessageType : Java.Lang.Enum
        {
            ECGroupMessageType(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }
        }

        protected ECGroupNoticeMessage(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
