/*
 * Caches the child views of a picture chat row. initBaseHolder looks up the views both directions
 * share, then a received row takes the downloading progress bar and type 1, while a sent row takes
 * the uploading progress bar and text and type 2. Both end by finding the mask image.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class ImageRowViewHolder : BaseHolder
    {
        public ImageView chattingContentIv;
        public View uploadingView;
        public TextView uploadingText;

        
        public ImageView maskView;
        public ImageView mGifIcon;

        public ImageRowViewHolder(int type)
            : base(type)
        {
        }

        public override BaseHolder initBaseHolder(View baseView, bool receive)
        {
            base.initBaseHolder(baseView, false);

            this.chattingTime = (TextView)baseView.FindViewById(Resource.Id.chatting_time_tv);
            this.chattingContentIv = (ImageView)baseView.FindViewById(Resource.Id.chatting_content_iv);
            this.checkBox = (CheckBox)baseView.FindViewById(Resource.Id.chatting_checkbox);
            this.chattingMaskView = baseView.FindViewById(Resource.Id.chatting_maskview);
            this.uploadingView = baseView.FindViewById(Resource.Id.uploading_view);
            this.mGifIcon = (ImageView)baseView.FindViewById(Resource.Id.img_gif);
            // User name and title are found in both branches; the branches differ only in which
            // progress bar is used and in uploadingText, which stays null for received rows.
            if (receive)
            {
                this.chattingUser = (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
                this.chattingUserTitle = (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
                this.progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.downloading_pb);
                this.type = 1;
            }
            else
            {
                this.progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.uploading_pb);
                this.uploadingText = (TextView)baseView.FindViewById(Resource.Id.uploading_tv);
                this.chattingUser = (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
                this.chattingUserTitle = (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
                this.type = 2;
            }
            // The mask image is looked up after the branch, so rows in both directions have it.
            this.maskView = (ImageView)baseView.FindViewById(Resource.Id.chatting_content_mask_iv);
            return this;
        }
    }
}
