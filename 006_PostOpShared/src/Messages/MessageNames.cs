namespace PostOp.Shared.Messages
{
    /// <summary>
    /// Message names shared by senders and subscribers; they match the constants of the message
    /// classes (BaseDataMessage.RegionSelected, AccountMessage.MessageType.Logout).
    /// </summary>
    public static class MessageNames
    {
        public const string RegionSelected = BaseDataMessage.RegionSelected;
        public const string GettingReassurance = "GettingReassurance";
        public const string Logout = AccountMessage.MessageType.Logout;
    }
}
