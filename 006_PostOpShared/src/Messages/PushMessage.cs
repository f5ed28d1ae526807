using PostOp.Shared.Models;

namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key of the push notifications the apps forward; the message name is the notice type ("mt") as its ordinal number, see NoticeType.
    /// </summary>
    public class PushMessage
    {
        static PushMessage instance;
        public static readonly string DoctorViewFupTask = ((int)NoticeType.DoctorViewFollowupItem).ToString();
        public static readonly string DoctorReplyFupTask = ((int)NoticeType.DoctorReplyFollowupItem).ToString();
        public static readonly string PatientApply = ((int)NoticeType.PatientApply).ToString();
        public static readonly string PatientDoTask = ((int)NoticeType.PatientDoTask).ToString();
        public static readonly string PatientComment = ((int)NoticeType.PatientComment).ToString();

        PushMessage()
        {
        }

        public static PushMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new PushMessage();
                }
                return instance;
            }
        }
    }
}
