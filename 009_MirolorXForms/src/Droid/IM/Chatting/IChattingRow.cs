using Android.Views;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// Each implementation builds one row kind, named by GetChatViewType. BuildChatView may reuse
    /// convertView, and BuildChattingBaseData fills the holder for the given list position.
    /// </summary>
    public interface IChattingRow
    {
        /// <summary>
        /// 构建聊天内容视图.
        /// </summary>
        /// <returns> 聊天内容视图.</returns>
        View BuildChatView(LayoutInflater inflater, View convertView);

        /// <summary>
        /// 构建聊天基础数据.
        /// </summary>
        /// <param name="context">上下文.</param>
        /// <param name="holder">缓存.</param>
        /// <param name="detail">消息数据.</param>
        void BuildChattingBaseData(View context, BaseHolder holder, MessageStorage detail, int position);

        /// <summary>
        /// Gets the type of the chat view.
        /// </summary>
        /// <returns>The chat view type.</returns>
        ChattingRowType GetChatViewType();
    }
}
