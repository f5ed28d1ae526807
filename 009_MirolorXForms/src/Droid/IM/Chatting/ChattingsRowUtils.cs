/*
 * Static helpers that turn a message's type into numeric codes. getChattingMessageType produces
 * the code the adapter puts into its "C…R/T" row key: Text 2000, Voice 60, File 1024, Image 200,
 * Gift 9527, and 0 otherwise. getMessageRowType produces a number that depends only on the type,
 * because both direction branches return the same value.
 */
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天列表工具 .
    /// </summary>
    public class ChattingsRowUtils
    {
        public ChattingsRowUtils()
        {
        }

        /// <summary>
        /// For example, a sent gift gives 9527, so the adapter builds "C9527T", which resolves to
        /// GiftRowTransmit. Any type not listed gives 0, which ends up as ChattingSystem.
        /// </summary>
        public static int getChattingMessageType(MessageType type)
        {
            if (type == MessageType.Text)
            {
                return 2000;
            }
            else if (type == MessageType.Voice)
            {
                return 60;
            }
            else if (type == MessageType.File)
            {
                return 1024;
            }
            else if (type == MessageType.Image)
            {
                return 200;
            }
            else if (type == MessageType.Gift)
            {
                return 9527;
            }

            return 0;
        }

        /// <summary>
        /// 获取消息类型.
        /// </summary>
        public static int getMessageRowType(MessageStorage iMessage)
        {
            // Text gives 7, Voice 5, File 3 and Image 1. Any other type, Gift included, gives -1.
            MessageType msgType = iMessage.MessageType;
            MessageDirection boxType = iMessage.BoxType;
            if (msgType == MessageType.Text)
            {
                // Both branches return the same number, so the direction never changes the result.
                if (boxType == MessageDirection.Receive)
                {
                    return 7;
                }
                else
                {
                    return 7;
                }
            }
            else if (msgType == MessageType.Voice)
            {
                if (boxType == MessageDirection.Receive)
                {
                    return 5;
                }
                else
                {
                    return 5;
                }
            }
            else if (msgType == MessageType.File)
            {
                if (boxType == MessageDirection.Receive)
                {
                    return 3;
                }
                else
                {
                    return 3;
                }
            }
            else if (msgType == MessageType.Image)
            {
                if (boxType == MessageDirection.Receive)
                {
                    return 1;
                }
                else
                {
                    return 1;
                }
            }

            return -1;
        }
    }

    
}
