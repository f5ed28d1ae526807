namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for a changed clinic time of the doctor's e-card.
    /// </summary>
    public class ClincTimeMessage
    {
        static ClincTimeMessage instance;

        ClincTimeMessage()
        {
        }

        public static ClincTimeMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ClincTimeMessage();
                }
                return instance;
            }
        }
    }
}
