/*
 * Holds string constants for IM events, each equal to its own name, and a single lazily created
 * instance of the class that is reached through Instance.
 */
namespace Mirolor.XCore.IM
{
    public class IMMessage
    {
        /// <summary>
        /// Backing field for Instance, which stays null until Instance is first read.
        /// </summary>
        private static IMMessage instance;

        public const string RefreshSession = "RefreshSession";
        public const string RefreshConversation = "RefreshConversation";
        public const string RecordingAmplitude = "RecordingAmplitude";
        public const string NetworkChanged = "NetworkChanged";
        public const string Disconnected = "Disconnected";
        public const string MesssageChanged = "MesssageChanged";
        public const string UploadMessageStatus = "UploadMessageStatus";
        public const string RefreshConversationNoSrcoll = "RefreshConversationNoSrcoll";
        public const string TotalUnreadCount = "TotalUnreadCount";
        public const string SystemNotice = "SystemNotice";
        public const string MessageListPushed = "MessageListPushed";
        public const string MessageListPoped = "MessageListPoped";
        public const string IMApplication = "IMApplication";
        public const string ClearGroupMessage = "ClearGroupMessage";

        /// <summary>
        /// The constructor is private, so the only object comes from Instance.
        /// </summary>
        private IMMessage() { }

        public static IMMessage Instance
        {
            get
            {
                // The first read creates the object, and later reads return that same one.
                if (instance == null)
                {
                    instance = new IMMessage();
                }

                return instance;
            }
        }
    }
}
