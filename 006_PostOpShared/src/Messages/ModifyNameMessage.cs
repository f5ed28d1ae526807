namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for a name changed on the modify-name page.
    /// </summary>
    public class ModifyNameMessage
    {
        static ModifyNameMessage instance;

        ModifyNameMessage()
        {
        }

        public static ModifyNameMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ModifyNameMessage();
                }
                return instance;
            }
        }
    }
}
