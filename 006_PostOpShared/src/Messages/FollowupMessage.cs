namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for follow-up plan events: published, updated, draft saved, template deleted.
    /// </summary>
    public class FollowupMessage
    {
        static FollowupMessage instance;

        FollowupMessage()
        {
        }

        public static FollowupMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new FollowupMessage();
                }
                return instance;
            }
        }
    }
}
