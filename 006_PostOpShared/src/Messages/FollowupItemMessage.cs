namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for follow-up item (task) events: handled, feedback saved by the doctor or the patient.
    /// </summary>
    public class FollowupItemMessage
    {
        static FollowupItemMessage instance;

        FollowupItemMessage()
        {
        }

        public static FollowupItemMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FollowupItemMessage();
                }
                return instance;
            }
        }
    }
}
