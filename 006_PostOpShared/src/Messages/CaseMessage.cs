namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for changes to a case (added, info changed, deleted, transferred, attendance changed).
    /// </summary>
    public class CaseMessage
    {
        static CaseMessage instance;
        public const string Added = "Added";
        public const string InfoChanged = "InfoChanged";

        CaseMessage()
        {
        }

        public static CaseMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CaseMessage();
                }
                return instance;
            }
        }
    }
}
