/*
 * Builds the sent-side row for description messages, pairing the outgoing item layout with a
 * DescriptionViewHolder. When binding, it also sets the message's send state through the chat
 * adapter's click listener.
 */
using Android.Webkit;
using Android.Views;
using Android.Widget;
using Android.Content;
using Mirolor.XCore.IM.Models;
using Android.Text;
using Android.Text.Method;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class DescriptionTxRow : BaseChattingRow
    {
        public DescriptionTxRow(int type) : base(type) { }

        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            // Same reuse rule as the received row: a recycled view is kept only if its BaseHolder
            // reports this row type. Otherwise the outgoing layout is inflated with receive set to
            // false, so the holder also finds its state and progress views.
            if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_to); 
                var holder = new DescriptionViewHolder(mRowType);
                convertView.Tag = holder.initBaseHolder(convertView, false);
            }
            return convertView;
        }

        public override ChattingRowType GetChatViewType()
        {
            return ChattingRowType.DescriptionRowTransmit;
        }

        #region IContextMenu implementation

        public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
        {
            return false;
        }

        #endregion

        protected override  void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
        {
            DescriptionViewHolder viewHolder = (DescriptionViewHolder)baseHolder;

            if (detail != null)
            {
                viewHolder.getDescTextView().Text = detail.Text;

                // The context view must be the ChatView, otherwise this cast throws; its adapter
                // supplies the click listener that is passed on with the position to
                // getMsgStateResId.
                ChattingListAdapter adapter = ((ChatView)context).ChattingAdapter;
                Android.Views.View.IOnClickListener onClickListener = adapter.getOnClickListener();
                getMsgStateResId(position, viewHolder, detail, onClickListener);//设置消息对应的状态

            }

        }

    }
}
