/*
 * Renders system-message rows. It inflates the chatting_item_system layout, or reuses a matching
 * view, then fills in the message text. The adapter first calls BuildChatView to get the view and
 * holder, then passes that holder to the base class's BuildChattingBaseData. The buildChattingData
 * override here fills in the text.
 */
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Mirolor.XCore.IM.Models;
using Spannable = Android.Text.ISpannable;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天系统消息界面表现.
    /// </summary>
    public class ChattingSystemRow : BaseChattingRow
    {

        /// <summary>
        /// 引用传入值实例化聊天系统消息界面表现.
        /// </summary>
        public ChattingSystemRow(int type)
            : base(type)
        {
        }

        ///<summary>
        /// 构建聊天系统消息界面的View.
        ///</summary>
        /// <returns>聊天系统消息界面的View.</returns>
        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            // A recycled view is reused only when it already carries a holder with this row's type
            // (9 as registered by the adapter). Any other view, or none, leads to a fresh inflate.
            if (convertView == null
                || convertView.Tag == null
                || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = inflater
                        .Inflate(Resource.Layout.chatting_item_system, null);
                // The holder keeps the row type for the reuse check above, and keeps the time
                // label so the adapter can show or hide it.
                SystemViewHolder viewHolder = new SystemViewHolder(mRowType);

                viewHolder.setChattingTime((TextView)convertView
                        .FindViewById(Resource.Id.chatting_time_tv));

                viewHolder.SystemView = (TextView)convertView
                        .FindViewById(Resource.Id.chatting_content_itv);

                // Storing the holder in Tag is what lets the adapter, and later reuse checks, find
                // it.
                convertView.Tag  = viewHolder;
            }

            return convertView;
        }

        public override ChattingRowType GetChatViewType()
        {
            // Always reports ChattingSystem, whatever number was passed to the constructor.
            return ChattingRowType.ChattingSystem;
        }

        ///<summary>
        /// 构建Context菜单.
        ///</summary>
        public override bool onCreateRowContextMenu(IContextMenu contextMenu,
                                                    View targetView, MessageStorage detail)
        {
            // System rows add no context menu entries.
            return false;
        }

        /// <summary>
        /// 构建聊天数据.
        /// </summary>
        /// <param name="baseHolder">聊天界面ViewHolder</param>
        /// <param name="detail">聊天数据集</param>
        protected override void buildChattingData(Android.Views.View context, 
                                                  BaseHolder baseHolder, MessageStorage detail, int position)
        {
            // The cast relies on the holder having been built by BuildChatView above.
            SystemViewHolder holder = (SystemViewHolder)baseHolder;
            MessageStorage msg = detail;
            if (msg != null)
            {
                // The text is left-aligned, then Invalidate requests a redraw. A null message
                // leaves the view as it was.
                holder.SystemView.Text=((msg.Text));
                holder.SystemView.TextAlignment = TextAlignment.ViewStart;
                holder.SystemView.Gravity = GravityFlags.Left;
                holder.SystemView.Invalidate();
            }
        }
    }
}
