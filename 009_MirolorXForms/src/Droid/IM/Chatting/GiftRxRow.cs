/*
 * Renders a received gift message in the chat list. BuildChatView reuses a recycled row view only
 * when its holder's type matches this row's type; otherwise it inflates the incoming gift layout
 * and attaches a GiftRowViewHolder set up as received. buildChattingData then reads the gift from
 * the message's JSON user data and binds its picture, its description and a click target.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.IM;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftRxRow : BaseChattingRow
    {
        public GiftRxRow(int type) : base(type)
        {

        }

        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            // A recycled view built for another row type is not reused; a new container is
            // inflated and tagged with a fresh holder.
            if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_from_gift);
                GiftRowViewHolder holder = new GiftRowViewHolder(mRowType);
                convertView.Tag = holder.initBaseHolder(convertView, true);
            }
            return convertView;
        }

        protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
        {
            GiftRowViewHolder viewHolder = (GiftRowViewHolder)baseHolder;
            // A null message binds nothing, so a recycled view keeps what it showed before.
            if (detail != null)
            {

                // JSON nulls are skipped, so those IMApplicationMessage properties keep their
                // defaults.
                JsonSerializerSettings serializerSettings = new JsonSerializerSettings()
                {
                    NullValueHandling = NullValueHandling.Ignore
                };

                Mirolor.XCore.IM.IMApplicationMessage gift = JsonConvert.DeserializeObject<Mirolor.XCore.IM.IMApplicationMessage>(detail.UserData, serializerSettings);

                // The image shows the gift's PhotoUrl, and the text is a fixed prefix plus the
                // gift Title on an orange background.
                Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(gift.PhotoUrl, viewHolder.chattingContentIv);
                viewHolder.chattingGiftDesc.SetBackgroundColor(Android.Graphics.Color.Orange);
                viewHolder.chattingGiftDesc.Text = "送出"+gift.Title;
                ViewHolderTag tag = ViewHolderTag.createTag(detail, ViewHolderTag.TagType.TAG_VIEW_GIFT, position);
                // The context view must be a ChatView; its adapter supplies the shared click
                // listener, and the tag tells that listener which message and position a tap
                // belongs to.
                Android.Views.View.IOnClickListener listener = ((ChatView)context).ChattingAdapter.getOnClickListener();
                viewHolder.chattingContentIv.Tag = tag;
                viewHolder.chattingContentIv.SetOnClickListener(listener);
                getMsgStateResId(position, viewHolder, detail, listener);
            }
        }

        public override ChattingRowType GetChatViewType()
        {
            return ChattingRowType.GiftRowReceived;
        }

        /// <summary>
        /// Returning false adds no context menu entries for received gifts.
        /// </summary>
        public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
        {
            return false;
        }
    }
}
