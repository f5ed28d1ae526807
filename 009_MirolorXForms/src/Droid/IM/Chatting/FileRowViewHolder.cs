/*
 * Holds the views of a file message row and records with its type whether the row is received (3)
 * or sent (4).
 */
using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class FileRowViewHolder : BaseHolder
	{
		public TextView contentTv;

        public FileRowViewHolder(int type) : base(type) { }
		
		public override BaseHolder initBaseHolder(View baseView, bool receive)
		{
			base.initBaseHolder (baseView, false);

            chattingTime = (TextView)baseView.FindViewById(Resource.Id.chatting_time_tv);
            chattingUser = (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
            chattingUserTitle = (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
            checkBox = (CheckBox)baseView.FindViewById(Resource.Id.chatting_checkbox);
            chattingMaskView = baseView.FindViewById(Resource.Id.chatting_maskview);
            // Unlike the progress bar, the state icon is looked up for both directions; received
            // rows return before progressBar is found, so it stays null for them.
            uploadState = (ImageView)baseView.FindViewById(Resource.Id.chatting_state_iv);
            contentTv = (TextView)baseView.FindViewById(Resource.Id.chatting_content_itv);

            if (receive)
			{
				type = 3;
				return this;
			}

            progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.uploading_pb);
            type = 4;
            return this;
		}
	}
}
