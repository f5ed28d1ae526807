/*
 * Caches the child views of a gift chat row so that binding does not look them up again.
 * initBaseHolder finds the views both directions share, then a received row sets type 10 and
 * stops, while a sent row also finds the upload state icon and the progress bar and sets type 11.
 * The getters fill in any view that initBaseHolder left unset.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class GiftRowViewHolder : BaseHolder
    {
        public View chattingContent;
        public ImageView chattingContentIv;
        public TextView chattingGiftDesc;
        
        public GiftRowViewHolder(int type):base(type)
        {
        }

        public override BaseHolder initBaseHolder(View baseView, bool receive)
        {
            base.initBaseHolder(baseView, false);

            this.chattingTime = (TextView)baseView.FindViewById(Resource.Id.chatting_time_tv);
            this.chattingUser = (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
            this.chattingUserTitle = (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
            this.chattingContentIv = (ImageView)baseView.FindViewById(Resource.Id.chatting_content_iv);
            this.chattingGiftDesc = (TextView)baseView.FindViewById(Resource.Id.chatting_gift_desc);
            this.checkBox = (CheckBox)baseView.FindViewById(Resource.Id.chatting_checkbox);
            this.chattingMaskView = baseView.FindViewById(Resource.Id.chatting_maskview);
            this.chattingContent = baseView.FindViewById(Resource.Id.chatting_content_area);
            // A received row returns here, so uploadState and progressBar stay null until a getter
            // below looks them up.
            if (receive)
            {
                this.type = 10;
                return this;
            }
            this.uploadState = (ImageView)baseView.FindViewById(Resource.Id.chatting_state_iv);
            this.progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.uploading_pb);
            this.type = 11;
            return this;
        }


        /// <summary>
        /// Each getter looks its view up through getBaseView on first use and keeps it, which
        /// covers the fields that a received row leaves null.
        /// </summary>
        public ImageView getChattingContentIv()
        {
            if (chattingContentIv == null)
            {
                chattingContentIv = (ImageView)getBaseView().FindViewById(Resource.Id.chatting_content_iv);
            }
            return chattingContentIv;
        }

        public ImageView getChattingState()
        {
            if (uploadState == null)
            {
                uploadState = (ImageView)getBaseView().FindViewById(Resource.Id.chatting_state_iv);
            }
            return uploadState;
        }

        public override ProgressBar getUploadProgressBar()
        {
            if (progressBar == null)
            {
                progressBar = (ProgressBar)getBaseView().FindViewById(Resource.Id.uploading_pb);
            }
            return progressBar;
        }
    }
}
