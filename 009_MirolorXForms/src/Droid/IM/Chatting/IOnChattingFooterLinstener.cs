using System;

namespace Mirolor.XForms.Droid.IM.Chatting
{
   /// <summary>
   /// The footer only raises requests. Recording, sending and emoji handling are left to the
   /// implementer, and text arrives as a plain string.
   /// </summary>
   public interface IOnChattingFooterLinstener
    {
        /// <summary>
        /// 通知录音器初始化.
        /// </summary>
        void OnVoiceRcdInitReuqest();

        /// <summary>
        /// 通知录音器开始录音.
        /// </summary>
        void OnVoiceRcdStartRequest();

        /// <summary>
        /// 通知录音器取消录音.
        /// </summary>
        void OnVoiceRcdCancelRequest();

        /// <summary>
        /// 通知录音器停止录音.
        /// </summary>
        void OnVoiceRcdStopRequest();

        /// <summary>
        /// 发送文本消息.
        /// </summary>
        /// <param name="text">文本</param>
        void OnSendTextMessageRequest(String text);

        /// <summary>
        /// 更新输出箱.
        /// </summary>
        /// <param name="text">需要更新内容</param>
        void OnUpdateTextOutBoxRequest(String text);

        /// <summary>
        /// 发送Emoji表情.
        /// </summary>
        /// <param name="emojiid">表情id.</param>
        /// <param name="emojiName">表情名称.</param>
        void OnSendCustomEmojiRequest(int emojiid, String emojiName);

        /// <summary>
        /// 删除表情.
        /// </summary>
        void OnEmojiDelRequest();

        /// <summary>
        /// 编辑模式状态.
        /// </summary>
        void OnInEditMode();

        /// <summary>
        /// These three are lower-case and have no Request suffix, unlike the members above.
        /// Implementations must use the names exactly as declared.
        /// </summary>
        void onPause();

        void onResume();

        void release();
    }
}
