/*
 * Keeps IM messages and per-user conversation rows on one SQLite connection, which is this class
 * itself. Message writes go through Store inside a transaction. Store saves the message row and
 * then rewrites its conversation's snippet, date, direction and unread count from the stored rows,
 * so a failing step rolls back the whole batch. Conversations are keyed by user id and thread id,
 * where the thread id matches the messages' SessionId. Deleting messages either drops their
 * conversation or keeps it in a blanked state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Services;
using SQLite.Net;
using SQLite.Net.Interop;

namespace Mirolor.XForms.Services
{
    /// <summary>
    /// The IM messages and conversations kept on the device (PostOp.db). Each stored message also
    /// brings its conversation up to date: the last message as snippet and date, and the number
    /// of received messages not yet read.
    /// </summary>
    public class IMStorageService : SQLiteConnection, IIMStorageService
    {
        public IMStorageService(ISQLitePlatform platform, SQLiteConnectionString connectionString)
            : base(platform, connectionString.DatabasePath, connectionString.StoreDateTimeAsTicks)
        {
            // Both tables are created when missing, so every other method can assume they exist.
            CreateTable<MessageStorage>();
            CreateTable<SessionStorage>();
        }

        public void DeleteMessage(int id)
        {
            // Deletes by primary key; an unknown id deletes nothing.
            Delete<MessageStorage>(id);
        }

        public void DeleteAllMessage(int userId)
        {
            RunInTransaction(() =>
            {
                // Conversation rows stay, emptied by Clear, so the list of conversations survives.
                Table<MessageStorage>().Delete(m => m.UserId == userId);
                // ToList reads the rows before Clear starts updating them.
                foreach (var session in Table<SessionStorage>().Where(s => s.UserId == userId).ToList())
                    Clear(session);
            });
        }

        public void DeleteSession(int userId, string sessionId)
        {
            RunInTransaction(() =>
            {
                Table<MessageStorage>().Delete(m => m.UserId == userId && m.SessionId == sessionId);
                // Unlike in DeleteGroupMessage, the conversation row is removed as well.
                Table<SessionStorage>().Delete(s => s.UserId == userId && s.ThreadId == sessionId);
            });
        }

        public void DeleteGroupMessage(int userId, string groupId)
        {
            RunInTransaction(() =>
            {
                Table<MessageStorage>().Delete(m => m.UserId == userId && m.SessionId == groupId);
                var session = FindSession(userId, groupId);
                if (session != null)
                    Clear(session);
            });
        }

        public int AllUnreadCount(int userId)
        {
            // Only received messages count; sent messages never do, read or not.
            return Table<MessageStorage>().Count(m => m.UserId == userId && !m.IsRead && m.BoxType == MessageDirection.Receive);
        }

        public int InsertOrUpdate(int userId, MessageStorage message)
        {
            RunInTransaction(() => Store(userId, message));
            // Returns message.Id as it stands after Store.
            return message.Id;
        }

        public void Insert(int userId, List<MessageStorage> messages)
        {
            // Uses one transaction for the whole list, so a failure stores none of the messages.
            RunInTransaction(() =>
            {
                foreach (var message in messages)
                    Store(userId, message);
            });
        }

        public void InsertSession(int userId, List<string> groupIds)
        {
            RunInTransaction(() =>
            {
                // The filter runs lazily inside the loop, so a repeated id sees the row just
                // inserted for its first copy; the list ["7", "7"] adds one row.
                foreach (var groupId in groupIds.Where(g => FindSession(userId, g) == null))
                    Insert(new SessionStorage { UserId = userId, ThreadId = groupId });
            });
        }

        /// <summary>
        /// The user's conversations, latest first.
        /// </summary>
        public List<SessionStorage> GetSessionList(int userId)
        {
            return Table<SessionStorage>().Where(s => s.UserId == userId).OrderByDescending(s => s.Date).ToList();
        }

        public List<SessionStorage> GetSessionList(List<string> memberIds, string threadId)
        {
            // int.Parse throws on any id that is not a whole number, before the query runs.
            var userIds = memberIds.Select(int.Parse).ToList();
            return Table<SessionStorage>().Where(s => s.ThreadId == threadId && userIds.Contains(s.UserId)).ToList();
        }

        /// <summary>
        /// Stores the conversation once per user and thread; the client it was made on is its
        /// contact.
        /// </summary>
        public void SetSession(IMStorageData session, long userId, string clientId)
        {
            var threadId = session.SessionThreadId.ToString();
            // An existing conversation is left as it is, with its contact and date untouched.
            if (FindSession((int)userId, threadId) != null)
                return;
            // When CreatedTime is null, the date is the device's current time.
            Insert(new SessionStorage
            {
                UserId = (int)userId,
                ThreadId = threadId,
                ContactId = clientId,
                Date = session.CreatedTime ?? DateTime.Now
            });
        }

        /// <summary>
        /// Up to pageSize messages of the conversation before the message with this id (id 0: the
        /// latest), oldest first. A negative userId reads the messages of every user. Their times
        /// come back in UTC, as the chat view, which shows them eight hours on, takes them.
        /// </summary>
        public List<MessageStorage> GetHistoryMessages(int userId, string sessionId, int id, int pageSize)
        {
            // With message ids 1 to 10, id 8 and pageSize 3, the query takes 7, 6 and 5, and
            // Reverse gives 5, 6, 7. Passing 5 next fetches the page before that.
            var query = Table<MessageStorage>().Where(m => m.SessionId == sessionId);
            if (userId >= 0)
                query = query.Where(m => m.UserId == userId);
            if (id > 0)
                query = query.Where(m => m.Id < id);
            var page = query.OrderByDescending(m => m.Id).Take(pageSize).ToList();
            page.Reverse();
            // Only the returned objects change; the stored rows keep their original times.
            page.ForEach(m => m.ReceiveDate = m.ReceiveDate.ToUniversalTime());
            return page;
        }

        public List<MessageStorage> GetUnreadMessages(int sessionId)
        {
            // Conversation ids are stored as text, so the number is turned into its string.
            return GetUnread(sessionId.ToString());
        }

        public void ResetUnreadMessage(string sessionId)
        {
            RunInTransaction(() =>
            {
                // Not limited to one user: the received unread messages of every user in this
                // conversation are marked read.
                foreach (var message in GetUnread(sessionId))
                {
                    message.IsRead = true;
                    Update(message);
                }
                // Likewise, every user's conversation row for this thread has its unread count set
                // to zero.
                foreach (var session in Table<SessionStorage>().Where(s => s.ThreadId == sessionId).ToList())
                {
                    session.UnreadCount = 0;
                    Update(session);
                }
            });
        }

        List<MessageStorage> GetUnread(string sessionId)
        {
            // Ordered by Id ascending, so the oldest comes first.
            return Table<MessageStorage>().Where(m => m.SessionId == sessionId && !m.IsRead && m.BoxType == MessageDirection.Receive)
                .OrderBy(m => m.Id).ToList();
        }

        SessionStorage FindSession(int userId, string threadId)
        {
            return Table<SessionStorage>().Where(s => s.UserId == userId && s.ThreadId == threadId).FirstOrDefault();
        }

        /// <summary>
        /// Updates the message's row (inserting it when it has none) and its conversation.
        /// </summary>
        void Store(int userId, MessageStorage message)
        {
            message.UserId = userId;
            // Id 0 means the message was never stored. Otherwise Update returns how many rows it
            // changed, and 0 means no row has that id, so the message is inserted.
            if (message.Id == 0 || Update(message) == 0)
                base.Insert(message);

            var session = FindSession(userId, message.SessionId);
            if (session == null)
            {
                // A new conversation's contact is the other side: the sender of a received message
                // or the receiver of a sent one.
                session = new SessionStorage
                {
                    UserId = userId,
                    ThreadId = message.SessionId,
                    ContactId = message.BoxType == MessageDirection.Receive ? message.Sender : message.Receiver
                };
            }
            var text = message.Text ?? string.Empty;
            // Keeps the first 100 characters, so a 250-character text gives a 100-character
            // snippet; a null text gives an empty snippet.
            session.Snippet = text.Length > 100 ? text.Substring(0, 100) : text;
            // The date follows whichever message was stored last, whatever that message's time.
            session.Date = message.ReceiveDate;
            session.BoxType = message.BoxType;
            // Counted after the message row is written, so the count includes this message when it
            // is unread.
            session.UnreadCount = Table<MessageStorage>().Count(m => m.UserId == userId && m.SessionId == message.SessionId && !m.IsRead && m.BoxType == MessageDirection.Receive);
            // Id 0 marks the conversation built above, which is not yet stored.
            if (session.Id == 0)
                base.Insert(session);
            else
                Update(session);
        }

        void Clear(SessionStorage session)
        {
            // Date, direction and contact stay as they were.
            session.Snippet = string.Empty;
            session.UnreadCount = 0;
            Update(session);
        }
    }
}
