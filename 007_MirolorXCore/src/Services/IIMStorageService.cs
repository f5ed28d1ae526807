using System.Collections.Generic;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// Local message store; every call except the three below is scoped to a userId.
    /// </summary>
    public interface IIMStorageService
    {
        /// <summary>
        /// 删除一条消息
        /// </summary>
        /// <param name="id">Identifier.</param>
        void DeleteMessage(int id);

        /// <summary>
        /// 删除所有消息
        /// </summary>
        void DeleteAllMessage(int userId);

        /// <summary>
        /// 删除某个Session
        /// </summary>
        /// <param name="sessionId">会话标识</param>
        void DeleteSession(int userId, string sessionId);

        /// <summary>
        /// Deletes the stored messages of one group for this user.
        /// </summary>
        void DeleteGroupMessage(int userId, string groupId);

        /// <summary>
        /// 总未读数
        /// </summary>
        /// <returns>未读总量.</returns>
        int AllUnreadCount(int userId);

        /// <summary>
        /// 插入并更新一条
        /// </summary>
        int InsertOrUpdate(int userId, MessageStorage message);

        /// <summary>
        /// 插入多条消息
        /// </summary>
        void Insert(int userId, List<MessageStorage> messages);

        /// <summary>
        /// 插入Session
        /// </summary>
        void InsertSession(int userId, List<string> groupIds);

        /// <summary>
        /// 获取消息列表
        /// </summary>
        List<SessionStorage> GetSessionList(int userId);

        /// <summary>
        /// The stored sessions of these members with this thread id.
        /// </summary>
        List<SessionStorage> GetSessionList(List<string> memberIds, string threadId);

        /// <summary>
        /// Stores a session for this user, made on this client.
        /// </summary>
        void SetSession(IMStorageData session, long userId, string clientId);

        /// <summary>
        /// 获取某个会话的历史记录
        /// </summary>
        /// <param name="sessionId">会话标识符。可以是groupId或者chatId</param>
        /// <param name="id">最后一条消息的偏移id，即获取该id之前的pageSize条消息</param>
        /// <param name="pageSize">页数，每页条数。</param>
        List<MessageStorage> GetHistoryMessages(int userId, string sessionId, int id, int pageSize);

        /// <summary>
        /// 获取某个会话的新消息
        /// </summary>
        /// <param name="sessionId">会话标识符。可以是groupId或者chatId</param>
        /// <returns>会话的新消息</returns>
        List<MessageStorage> GetUnreadMessages(int sessionId);

        /// <summary>
        /// 重置某个会话的未读数
        /// </summary>
        /// <returns>void</returns>
        /// <param name="sessionId">会话标识</param>
        void ResetUnreadMessage(string sessionId);
    }
}
