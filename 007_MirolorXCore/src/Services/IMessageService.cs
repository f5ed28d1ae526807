using System;
using System.Collections.Generic;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XCore.Services
{
    /// <summary>
    /// Callbacks the IM layer raises on incoming, offline and outgoing message events.
    /// </summary>
    public interface IIMMessageCallbacks
    {
        /// <summary>
        /// 处理拆分后单条收到的消息
        /// 接受普通群聊，聊天窗口消息
        /// </summary>
        Action<IM.Models.Message> OnReceivedMessage { get; }


        /// <summary>
        /// 拉取离线消息
        /// </summary>
        Func<int> OnGetOfflineMessage { get; }

        /// <summary>
        /// 离线消息接收完成
        /// </summary>
        Action<int> OnOfflineMessage { get; }

        /// <summary>
        /// 接收到交易消息
        /// </summary>
        Action<IM.Models.Message> OnReceiveDeskMessage { get; }

        /// <summary>
        /// 聊天室
        /// </summary>
        Action<List<IM.Models.Message>> OnReceiveOfflineMessage { get; }

        /// <summary>
        /// 返回未读离线消息总数
        /// </summary>
        Action<int> OnOfflineMessageCount { get; }


        /// <summary>
        /// Called when a media file download finishes; the string comes from the IM layer.
        /// </summary>
        Action<IM.Models.Message, string> OnDownloadCompleted { get; }

        /// <summary>
        /// 发送消息完成回调
        /// </summary>
        Action<IM.Models.Message, string> OnSendMessageComplete { get; }

        /// <summary>
        /// 正在发送回调
        /// </summary>
        Action<IM.Models.Message, string> OnMessageSending { get; }

        /// <summary>
        /// 群通知
        /// </summary>
        Action<GroupNoticeMessage> OnReceiveGroupNoticeMessage { get; }
    }

    /// <summary>
    /// Callbacks for IM startup and connection state.
    /// </summary>
    public interface IIMInitCallbacks
    {
        /// <summary>
        /// 初始化错误
        /// </summary>
        Action<string> OnInitError { get; }

        /// <summary>
        /// 初始化成功
        /// </summary>
        Action OnInitSuccessed { get; }

        /// <summary>
        /// 断开连接
        /// </summary>
        Action<string> OnDisconnect { get;  }

        /// <summary>
        /// 连接状态
        /// </summary>
        Action<ConnectState, string> OnConnectState { get; }

        /// <summary>
        /// 连接成功
        /// </summary>
        Action OnConnect { get;}
    }


    /// <summary>
    /// IM client contract; Register must run before sending or receiving, and takes both callback
    /// sets.
    /// </summary>
    public interface IIMService
    {
        /// <summary>
        /// The open chat's session id, for code that treats the current chat differently.
        /// </summary>
        string CurrentConversationSessionId { get; set; }

        /// <summary>
        /// 注册通讯设置
        /// </summary>
        void Register(string appId, string appKey, string account, string password, string subAccount, string subToken, IIMInitCallbacks initCallbacks, IIMMessageCallbacks messageCallbacks);

        /// <summary>
        /// The callback receives the message once its media file is downloaded.
        /// </summary>
        void DownloadMediaFile(IM.Models.Message message, Action<IM.Models.Message> onDownloadCompleted);

        /// <summary>
        /// 发送消息
        /// </summary>
        void SendMessage(IM.Models.Message message, bool isMcm);
        /// <summary>
        /// Sends a message again, such as one left in Failed status.
        /// </summary>
        void ResendMessage(IM.Models.Message message, bool isMcm);

        /// <summary>
        /// 屏蔽声音
        /// </summary>
        List<string> NoSoundSessions { get; set; }

        /// <summary>
        /// 获取历史记录
        /// </summary>
        List<MessageStorage> GetMessages(int userId, string sessionId, int id, int pageSize);

        /// <summary>
        /// 退出登录
        /// </summary>
        void Logout();

        /// <summary>
        /// 重新登录
        /// </summary>
        void Relogin();



        /// <summary>
        /// 绑定最初始的消息回调
        /// </summary>
        /// <returns>The default callbacks.</returns>
        IIMMessageCallbacks GetDefautlCallbacks(int userId);

    }
}
