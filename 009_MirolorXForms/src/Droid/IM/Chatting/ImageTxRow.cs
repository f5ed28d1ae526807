/*
 * Renders a sent picture message: a recycled view is reused when its holder type matches,
 * otherwise the outgoing picture layout is inflated with an ImageRowViewHolder set up for sending.
 * Binding shows a local thumbnail stored beside the original file, connects the image to the
 * adapter's click listener and lets the base class show the send state.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using Newtonsoft.Json;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.IM;
using System.IO;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class ImageTxRow : BaseChattingRow
    {
        public ImageTxRow(int type) : base(type)
        {

        }

        public override View BuildChatView(LayoutInflater inflater, View convertView)
        {
            if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
            {
                convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_to_picture);
                ImageRowViewHolder holder = new ImageRowViewHolder(mRowType);
                convertView.Tag = holder.initBaseHolder(convertView, false);
            }
            return convertView;
        }


        public override ChattingRowType GetChatViewType()
        {
            return ChattingRowType.ImageRowTransmit;
        }

        public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
        {
            return false;
        }

        protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
        {
            ImageRowViewHolder viewHolder = (ImageRowViewHolder)baseHolder;
            
            // set thumbnail image
            string path = detail.FilePath;
            string ex = System.IO.Path.GetExtension(path);
            string dir = System.IO.Path.GetDirectoryName(path);
            string filename = System.IO.Path.GetFileNameWithoutExtension(path);
            string thumbnail_path = System.IO.Path.Combine(dir, filename + "_thumb" + ex);
            Com.Nostra13.Universalimageloader.Core.ImageLoader.Instance.DisplayImage("file://" + thumbnail_path, viewHolder.chattingContentIv);
            
            // set entity
            ViewHolderTag tag = ViewHolderTag.createTag(detail, ViewHolderTag.TagType.TAG_VIEW_PICTURE, position);
            // The cast requires the context view to be a ChatView, whose adapter supplies the
            // shared click listener that reads the tag.
            Android.Views.View.IOnClickListener listener = ((ChatView)context).ChattingAdapter.getOnClickListener();
            viewHolder.chattingContentIv.Tag = tag;
            viewHolder.chattingContentIv.SetOnClickListener(listener);
            getMsgStateResId(position, viewHolder, detail, listener);

            //init gif icon
            viewHolder.mGifIcon.Visibility = ViewStates.Gone;
        }
    }
}
