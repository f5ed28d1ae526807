namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for handling records (tags selected, list to refresh).
    /// </summary>
    public class HandlingMessage
    {
        static HandlingMessage instance;

        HandlingMessage()
        {
        }

        public static HandlingMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new HandlingMessage();
                }
                return instance;
            }
        }
    }
}
