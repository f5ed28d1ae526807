/*
 * Names the kinds of chat rows and maps the string keys built by the adapter to them. Values run 1
 * to 8 in declaration order and the two file rows are set to 12 and 13. ChattingSystem then resets
 * to 9, so the gift rows become 10 and 11. These numbers are the keys of the adapter's row
 * dictionary and the view types it reports.
 */
namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天对话框的类型.
    /// </summary>
    public enum ChattingRowType
    {
        ImageRowReceived = 1,//图片接受
        ImageRowTransmit,//图片发送

        LocationRowReceived,//地理位置接受
        LocationRowTransmit,//地理位置发送

        VoiceRowReceived,//语音接受
        VoiceRowTransmit,//语音发送

        DescriptionRowReceived,//文本接受
        DescriptionRowTransmit,//文本发送
        
        FileRowReceived = 12,//文件接受
        FileRowTransmit,//文件发送
        /// <summary>
        /// Explicitly 9, so the gift values that follow become 10 and 11 and do not collide with 12
        /// and 13.
        /// </summary>
        ChattingSystem = 9,//系统消息

        GiftRowReceived,//礼物接受
        GiftRowTransmit,//礼物发送
    }

    public static class ChattingRowTypeExtension
    {
        public static ChattingRowType GetRowType(string rowType)
        {
            // Keys have the form "C" + the ChattingsRowUtils code + "R" or "T". Any key not
            // listed, including the code-0 keys "C0R" and "C0T", falls through to ChattingSystem.
            if (rowType == "C200R")
                return ChattingRowType.ImageRowReceived;
            else if (rowType == "C200T")
                return ChattingRowType.ImageRowTransmit;
            else if (rowType == "C1024R")
                return ChattingRowType.FileRowReceived;
            else if (rowType == "C1024T")
                return ChattingRowType.FileRowTransmit;
            else if (rowType == "C60R")
                return ChattingRowType.VoiceRowReceived;
            else if (rowType == "C60T")
                return ChattingRowType.VoiceRowTransmit;
            else if (rowType == "C2000R")
                return ChattingRowType.DescriptionRowReceived;
            else if (rowType == "C2000T")
                return ChattingRowType.DescriptionRowTransmit;
            else if (rowType == "C9527R")
                return ChattingRowType.GiftRowReceived;
            else if (rowType == "C9527T")
                return ChattingRowType.GiftRowTransmit;

            return ChattingRowType.ChattingSystem;
        }
    }
}
