namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for reassurance (定心丸) points the user has gained.
    /// </summary>
    public class ReassuranceMessage
    {
        static ReassuranceMessage instance;

        ReassuranceMessage()
        {
        }

        public static ReassuranceMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ReassuranceMessage();
                }
                return instance;
            }
        }
    }
}
