/*
 * Holds the views of a description row and marks through its type whether it belongs to the
 * received or the sent layout. Setup looks up the shared views once, and the getters look up any
 * missing view lazily from the base view.
 */
using Android.Views;
using Android.Widget;
 

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class DescriptionViewHolder : BaseHolder
    {
        public View chattingContent;
        private TextView descTextView;

        public DescriptionViewHolder(int type) : base(type) { }

        public override BaseHolder initBaseHolder(View baseView, bool receive)
        {
            // The base setup is always called with false, whatever the row direction.
            base.initBaseHolder(baseView, false);

            chattingTime = (TextView)baseView.FindViewById(Resource.Id.chatting_time_tv);
            chattingUser = (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
            chattingUserTitle = (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
            descTextView = (TextView)baseView.FindViewById(Resource.Id.chatting_content_itv);
            checkBox = (CheckBox)baseView.FindViewById(Resource.Id.chatting_checkbox);
            chattingMaskView = baseView.FindViewById(Resource.Id.chatting_maskview);
            chattingContent = baseView.FindViewById(Resource.Id.chatting_content_area);


            // Received rows stop here with type 7, leaving uploadState and progressBar null; sent
            // rows look both up and get type 8.
            if (receive)
            {
                type = 7;
                return this;
            }

            uploadState = (ImageView)baseView.FindViewById(Resource.Id.chatting_state_iv);
            progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.uploading_pb);
            type = 8;
            return this;
        }

        public TextView getDescTextView()
        {
            // Looked up on first use when setup did not assign it; FindViewById can still return
            // null if the layout lacks the id.
            if (descTextView == null)
            {
                descTextView = (TextView)getBaseView().FindViewById(Resource.Id.chatting_content_itv);
            }
            return descTextView;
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
