namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for a patient group chosen; the argument names the group.
    /// </summary>
    public class GroupMessage
    {
        static GroupMessage instance;

        GroupMessage()
        {
        }

        public static GroupMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GroupMessage();
                }
                return instance;
            }
        }

        public class SelectedArg
        {
        }
    }
}
