/*
 * Renders a received picture message: a recycled row is reused when its holder type matches,
 * otherwise the incoming picture layout is inflated with a received ImageRowViewHolder. Binding
 * loads the remote thumbnail and makes the image tappable.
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
    public class ImageRxRow : BaseChattingRow
    {
        public ImageRxRow(int type) : base(type)
        {

        }

        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_from_picture);
                ImageRowViewHolder holder = new ImageRowViewHolder(mRowType);
                convertView.Tag = holder.initBaseHolder(convertView, true);
            }
            return convertView;
        }


        public override ChattingRowType GetChatViewType()
        {
            return ChattingRowType.FileRowReceived;
        }

        public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
        {
            return false;
        }

        protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
        {
            ImageRowViewHolder viewHolder = (ImageRowViewHolder)baseHolder;
            // The picture comes from the message's ThumbnailUrl; unlike the sent row, no
            // send-state setup runs here.
            Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage(detail.ThumbnailUrl, viewHolder.chattingContentIv);
            // The tag lets the adapter's shared click listener find the message and position when
            // the image is tapped.
            ViewHolderTag tag = ViewHolderTag.createTag(detail, ViewHolderTag.TagType.TAG_VIEW_PICTURE, position);
            Android.Views.View.IOnClickListener listener = ((ChatView)context).ChattingAdapter.getOnClickListener();
            viewHolder.chattingContentIv.Tag = tag;
            viewHolder.chattingContentIv.SetOnClickListener(listener);
            // The GIF marker is always hidden for received pictures.
            viewHolder.mGifIcon.Visibility = ViewStates.Gone;
        }
        
    }
}
