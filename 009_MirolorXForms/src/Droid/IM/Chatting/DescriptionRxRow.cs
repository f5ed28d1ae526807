/*
 * Builds the received-side row for description messages in the chat list, pairing the incoming
 * item layout with a DescriptionViewHolder and filling its text from the stored message.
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
    public class DescriptionRxRow : BaseChattingRow
    {
        public DescriptionRxRow(int type) : base(type) { }

        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            // A recycled view is reused only when its holder has the same row type. Its Tag must
            // be a BaseHolder, since a null Tag makes the getType call throw.
            if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_from); 
                var holder = new DescriptionViewHolder(mRowType);
                convertView.Tag = holder.initBaseHolder(convertView, true);
            }
            return convertView;
        }
        

        protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
        {
            DescriptionViewHolder viewHolder = (DescriptionViewHolder)baseHolder;  

            MessageStorage msg = detail; 

            // A null message leaves the previous text of a recycled view in place.
            if (msg != null)
                viewHolder.getDescTextView().Text = msg.Text; 
        }

        public virtual ChattingRowType getChatViewType()
        {
            return ChattingRowType.DescriptionRowReceived;
        }

        public override ChattingRowType GetChatViewType()
        {
            return ChattingRowType.DescriptionRowReceived;
        }
         

        #region IContextMenu implementation

        /// <summary>
        /// Returns false without touching the menu.
        /// </summary>
        public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
        {
            return false;
        }

        #endregion

    }
}
