namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Sender key for account events: the session needs a recheck, became invalid, or the user logged out.
    /// </summary>
    public class AccountMessage
    {
        static AccountMessage instance;
        public static class MessageType
        {
            public const string Recheck = "Recheck";
            public const string Invalid = "Invalid";
            public const string Logout = "Logout";
        }

        AccountMessage()
        {
        }

        public static AccountMessage Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AccountMessage();
                }
                return instance;
            }
        }
    }
}
