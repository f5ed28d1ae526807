/*
 * Turns IM client events into local storage writes and UI refresh notifications.
 * IMMessageCallbacks exposes each event as a delegate property that is built on the first get and
 * cached in a backing field, so later gets return the same delegate. Each handler that does work
 * wraps the incoming Message in a MessageStorage and moves it into the "support" session when its
 * UserData contains "support". It then persists the message through IIMStorageService and
 * broadcasts named messages, with IMMessage.Instance as sender. The names are
 * "RefreshConversation", "RefreshSession", "TotalUnreadCount" and "UploadMessageStatus". Services
 * come from ObjectContainer the first time a handler needs them, not at construction.
 */
using System;
using System.Collections.Generic;
using Mirolor.XCore.Services;
using Mirolor.XCore;
using System.Linq;
using Xamarin.Forms;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// This is a property-only data holder with no behaviour of its own.
    /// </summary>
    internal class FollowMePicture
    {
        public FollowMePicture()
        { }
        public string Image { get; set; }

        public double StartY { get; set; }

        public double Height6 { get; set; }

        public string BaseViewName { get; set; }

        public bool BottomAligned { get; set; }
    }

    /// <summary>
    /// Every handler closes over this instance, so the userId and the cached services are shared by
    /// all of them. Because the properties are virtual, a subclass can replace a handler or a
    /// service lookup.
    /// </summary>
    public class IMMessageCallbacks : IIMMessageCallbacks
    {
        private IIMStorageService storageService;
        private IMessagingService messagingService;
        private int userId;
        /// <summary>
        /// userId is the owner id passed to every storage call except the group-notice insert,
        /// which uses 0.
        /// </summary>
        public IMMessageCallbacks(int userId)
        {
            this.userId = userId;
        }

        /// <summary>
        /// The storage service is resolved once and then kept in the field. The messaging service
        /// below follows the same pattern.
        /// </summary>
        protected virtual IIMStorageService StorageService
        {
            get
            {
                if (this.storageService != null)
                    return this.storageService;
                return this.storageService = ObjectContainer.Resolve<IIMStorageService>();
            }
        }

        protected virtual IMessagingService MessagingService
        {
            get
            {
                if (this.messagingService != null)
                    return this.messagingService;
                return this.messagingService = ObjectContainer.Resolve<IMessagingService>();
            }
        }

        protected virtual IIMService IMService
        {
            get
            {
                // Unlike the two services above, IIMService is resolved again on each access, so
                // every received message reads the current session id afresh.
                return ObjectContainer.Resolve<IIMService>();
            }
        }

        private Action<GroupNoticeMessage> onReceiveGroupNoticeMessage;

        /// <summary>
        /// Builds a synthetic outgoing notice message from the group event and stores it under
        /// owner id 0. It then asks the UI to refresh without passing a message list.
        /// </summary>
        public virtual Action<GroupNoticeMessage> OnReceiveGroupNoticeMessage
        {
            get
            {
                if (onReceiveGroupNoticeMessage != null)
                    return onReceiveGroupNoticeMessage;
                onReceiveGroupNoticeMessage = (notice) =>
                {
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    // The message is built from scratch with no underlying Message. Type,
                    // direction, date, receiver and session are then copied from the notice, with
                    // the group id serving as the session id.
                    var message = new MessageStorage(null);
                    message.MessageType = MessageType.GroupNotice;
                    message.BoxType = MessageDirection.Send;
                    message.ReceiveDate = notice.CreatedTime;
                    message.Receiver = notice.Member;
                    message.SessionId = notice.GroupId;
                    var text = string.Empty;
                    message.Text = string.Empty;
                    // These checks are independent ifs, so the last match decides the text.
                    // AddMember shows NickName, KickOutMember shows Member, and Update or any
                    // unlisted type leaves the text empty.
                    if (notice.Type == GroupMessageType.Destroy)
                    {
                        //解散群提示
                        text = "群组被解散";
                    }
                    if (notice.Type == GroupMessageType.Update)
                    {
                        text = string.Empty;
                    }
                    if (notice.Type == GroupMessageType.AddMember)
                    {
                        //添加群成员提示
                        text = string.Format("{0}加入群", notice.NickName);
                    }
                    if (notice.Type == GroupMessageType.KickOutMember)
                    {
                        //移出群成员提示
                        text = string.Format("{0}退出了群", notice.Member);
                    }
                    message.Text = text;
                    storageService.InsertOrUpdate(0,message);
                    //更新消息列表
                    messagingService.Send<IMMessage>(IMMessage.Instance, "RefreshConversation");
                    messagingService.Send<IMMessage>(IMMessage.Instance, "RefreshSession");
                };
                return onReceiveGroupNoticeMessage;
            }
        }

        private Action<Message> onReceivedMessage;

        /// <summary>
        /// Stores one incoming message, writes its storage id back onto the Message, and refreshes
        /// the conversation with a one-item list.
        /// </summary>
        public virtual Action<Message> OnReceivedMessage
        {
            get
            {
                if (onReceivedMessage != null)
                    return onReceivedMessage;
                onReceivedMessage = (message) =>
                {
                    var list = new List<MessageStorage>();
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    var storage = new MessageStorage(message);
                    if (!string.IsNullOrEmpty(storage.UserData)&&storage.UserData.Contains("support"))
                    {
                        storage.SessionId = "support";
                    }
                    message.Id = storageService.InsertOrUpdate(userId, storage);
                    list.Add(storage);
                    var currentSessionId = IMService.CurrentConversationSessionId;
                    // The unread total is only recomputed and broadcast when the message belongs
                    // to a session other than the one on screen. For example, with "support" open,
                    // a support-tagged message skips this step.
                    if (currentSessionId != storage.SessionId)
                    {
                        var unreadCount = storageService.AllUnreadCount(userId);
                        messagingService.Send<IMMessage, int>(IMMessage.Instance, "TotalUnreadCount", unreadCount);
                    }
                    messagingService.Send<IMMessage, List<MessageStorage>>(IMMessage.Instance, "RefreshConversation", list);
                    messagingService.Send<IMMessage>(IMMessage.Instance, "RefreshSession");
                };
                return onReceivedMessage;
            }
        }

        private Func<int> onGetOfflineMessage;

        /// <summary>
        /// This handler always reports 0, and the two offline-count handlers below ignore their
        /// argument.
        /// </summary>
        public virtual Func<int> OnGetOfflineMessage
        {
            get
            {
                if (onGetOfflineMessage != null)
                    return onGetOfflineMessage;
                onGetOfflineMessage = () =>
                {
                    return 0;
                };
                return onGetOfflineMessage;
            }
        }

        private Action<int> onOfflineMessage;

        public virtual Action<int> OnOfflineMessage
        {
            get
            {
                if (onOfflineMessage != null)
                    return onOfflineMessage;
                onOfflineMessage = (count) =>
                {
                };
                return onOfflineMessage;
            }
        }

        /// <summary>
        /// This handler has no cached delegate and always returns null, so desk messages get no
        /// handler from this class.
        /// </summary>
        public virtual Action<Message> OnReceiveDeskMessage
        {
            get
            {
                return null;
            }
        }
        private Action<List<Message>> onReceiveOfflineMessage;

        /// <summary>
        /// Converts a batch of offline messages the same way as single messages and stores them in
        /// one call. An empty list still triggers both refresh notifications.
        /// </summary>
        public virtual Action<List<Message>> OnReceiveOfflineMessage
        {
            get
            {
                if (onReceiveOfflineMessage != null)
                    return onReceiveOfflineMessage;
                onReceiveOfflineMessage = (list) =>
                {
                    var returnList = new List<MessageStorage>();
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    var storageList = new List<MessageStorage>();
                    foreach (var message in list)
                    {
                        var storage = new MessageStorage(message);
                        if (!string.IsNullOrEmpty(storage.UserData) && storage.UserData.Contains("support"))
                        {
                            storage.SessionId = "support";
                        }
                        storageList.Add(storage);
                        returnList.Add(storage);
                    }
                    // The batch goes through Insert rather than InsertOrUpdate, and no ids are
                    // written back onto the Message objects. storageList and returnList hold the
                    // same MessageStorage instances.
                    storageService.Insert(userId, storageList);
                    messagingService.Send<IMMessage, List<MessageStorage>>(IMMessage.Instance, "RefreshConversation", returnList);
                    messagingService.Send<IMMessage>(IMMessage.Instance, "RefreshSession");
                
                };
                return onReceiveOfflineMessage;
            }
        }

        private Action<int> onOfflineMessageCount;

        public virtual Action<int> OnOfflineMessageCount
        {
            get
            {
                if (onOfflineMessageCount != null)
                    return onOfflineMessageCount;
                onOfflineMessageCount = (count) =>
                {
                };
                return onOfflineMessageCount;
            }
        }

        private Action<Message, string> onDownloadCompleted;

        /// <summary>
        /// A finished download is re-stored so the saved record reflects the message after the
        /// download. The UI then receives "UploadMessageStatus" with the single updated item.
        /// </summary>
        public Action<Message, string> OnDownloadCompleted
        {
            get
            {
                if (onDownloadCompleted != null)
                    return onDownloadCompleted;
                onDownloadCompleted = (message, error) =>
                {
                    var list = new List<MessageStorage>();
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    // A non-empty error string skips storage and notification entirely, so a
                    // failed download changes nothing.
                    if (string.IsNullOrEmpty(error))
                    {
                        var storage = new MessageStorage(message);
                        if (!string.IsNullOrEmpty(storage.UserData) && storage.UserData.Contains("support"))
                        {
                            storage.SessionId = "support";
                        }
                        storageService.InsertOrUpdate(userId, storage);
                        list.Add(storage);
                        messagingService.Send<IMMessage, List<MessageStorage>>(Mirolor.XCore.IM.IMMessage.Instance, "UploadMessageStatus", list);
                    }
                };
                return onDownloadCompleted;
            }
        }

        Action<Message, string> onSendMessageComplete;

        /// <summary>
        /// After a send finishes, this handler stores the final state, writes the id back, and
        /// refreshes both the message status and the session list.
        /// </summary>
        public Action<Message, string> OnSendMessageComplete
        {
            get
            {
                if (onSendMessageComplete != null)
                    return onSendMessageComplete;
                onSendMessageComplete = (message, status) =>
                {
                    // Only a UserData of exactly "upport" returns early without storing. A value
                    // of "support" goes on to the support-session tagging below.
                    if (message.UserData == "upport")
                    {
                        return;
                    }
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    var storage = new MessageStorage(message);
                    if (!string.IsNullOrEmpty(storage.UserData) && storage.UserData.Contains("support"))
                    {
                        storage.SessionId = "support";
                    }
                    message.Id = storageService.InsertOrUpdate(userId, storage);
                    var list = new List<MessageStorage>();
                    list.Add(storage);
                    messagingService.Send<IMMessage, List<MessageStorage>>(IMMessage.Instance, "UploadMessageStatus", list);
                    messagingService.Send<IMMessage>(IMMessage.Instance, "RefreshSession");
                };
                return onSendMessageComplete;
            }
        }

        Action<Message, string> onMessageSending;

        /// <summary>
        /// Stores the message as soon as sending starts, so it appears in the conversation before
        /// completion. OnSendMessageComplete later updates the same record through InsertOrUpdate.
        /// </summary>
        public Action<Message, string> OnMessageSending
        {
            get
            {
                if (onMessageSending != null)
                    return onMessageSending;
                onMessageSending = (message, status) =>
                {
                    var storageService = StorageService;
                    var messagingService = MessagingService;
                    var storage = new MessageStorage(message);
                    // Unlike the other handlers, this one tests message.UserData rather than
                    // storage.UserData.
                    if (!string.IsNullOrEmpty(message.UserData) && message.UserData.Contains("support"))
                    {
                        storage.SessionId = "support";
                    }
                    message.Id = storageService.InsertOrUpdate(userId, storage);
                    var list = new List<MessageStorage>();
                    list.Add(storage);
                    // Only the conversation view is refreshed here. The session list waits for
                    // OnSendMessageComplete.
                    messagingService.Send<IMMessage, List<MessageStorage>>(IMMessage.Instance, "RefreshConversation", list);
                };
                return onMessageSending;
            }
        }

    }
}
