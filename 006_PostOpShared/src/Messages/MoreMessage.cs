/*
 * Supplies one shared sender object and four fixed message names for actions picked on a menu, so
 * publisher and subscriber can match on the same instance and the same string.
 */
namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for the actions chosen on the patient's "more" menu.
    /// </summary>
    public class MoreMessage
    {
        static MoreMessage instance;
        public const string PhoneCall = "PhoneCall";
        public const string PatientGroupSelected = "PatientGroupSelected";
        public const string PatientStopFollowup = "PatientStopFollowup";
        public const string PatientSpecialFollow = "PatientSpecialFollow";

        MoreMessage()
        {
        }

        public static MoreMessage Instance
        {
            get
            {
                // The object is created on the first read of Instance and reused afterwards. The
                // private constructor leaves this getter as the only way to obtain one.
                if (instance == null)
                {
                    instance = new MoreMessage();
                }
                return instance;
            }
        }
    }
}
