namespace Mirolor.XCore.IM.Models
{
    /// <summary>
    /// Values are explicit; stored or sent values depend on these numbers.
    /// </summary>
    public enum ConnectState
    {
        Connecting = 0,
        ConnectFailed = 1,
        ConnectSuccess = 2
    }

    /// <summary>
    /// Kinds of group notice message.
    /// </summary>
    public enum GroupMessageType
    {
        Dismiss = 0,
        Invite = 1,
        Join = 2,
        None = 3,
        Propose = 4,
        Quit = 5,
        RemoveMember = 6,
        ReplyInvite = 7,
        ReplyJoin = 8,
        Destroy = 9,
        Update = 10,
        AddMember = 11,
        KickOutMember = 12
    }

    public enum MessageDirection
    {
        /// <summary>
        /// Draft means composed but not yet sent.
        /// </summary>
        Draft = 0,
        Receive = 1,
        Send = 2,
        /// <summary>
        /// Other names of Send and Receive.
        /// </summary>
        Out = Send,
        In = Receive
    }

    /// <summary>
    /// Failed is 0, so a default status reads as Failed.
    /// </summary>
    public enum MessageStatus
    {
        Failed = 0,
        Receive = 1,
        Sending = 2,
        Success = 3,
        /// <summary>
        /// A message its receiver has read.
        /// </summary>
        Read = 4,
        /// <summary>
        /// No send or receive state.
        /// </summary>
        None = 5
    }

    /// <summary>
    /// Keep values stable, since stored messages keep the number.
    /// </summary>
    public enum MessageType
    {
        File = 0,
        Image = 1,
        Location = 2,
        None = 3,
        Text = 4,
        Video = 5,
        Voice = 6,
        Notice = 7,
        Gift = 8,
        GroupNotice = 9,
        CardMessage = 10,
        /// <summary>
        /// A message an IM application built; it shows as a gift.
        /// </summary>
        IMApplication = Gift
    }
}
