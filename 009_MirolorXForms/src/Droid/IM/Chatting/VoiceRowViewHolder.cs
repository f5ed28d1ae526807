/*
 * Holds the views of a voice message chat row and fills them in. initBaseHolder runs once per
 * inflated layout. It looks up the shared and voice-specific views, keeping only the received or
 * only the sent subset, and sets type. initVoiceRow runs on every bind. It tags the play control
 * with a ViewHolderTag, hooks up the adapter's click listener, and sets visibility, duration text
 * and width. These depend on whether this position is the adapter's mVoicePosition and on the
 * message's send status. getTimeWidth turns a duration in seconds into a dp width.
 */
using Android.Views;
using Android.Widget;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class VoiceRowViewHolder : BaseHolder
	{
		public TextView contentTv;
		public TextView voicePlayAnim;
		public CCPAnimImageView voiceAnim;
		public FrameLayout voicePlayFrameLayout;
		public CCPAnimImageView voiceLoading;
		public ProgressBar voiceSending;
		public TextView voiceSendigBG;

		public VoiceRowViewHolder(int type)
			: base(type)
		{
		}

		public override BaseHolder initBaseHolder(View baseView, bool receive)
		{
			// The base setup always gets false. The split between received and sent views is done
			// below.
			base.initBaseHolder(baseView, false);
			chattingTime = (TextView)baseView.FindViewById(Resource.Id.chatting_time_tv);
			chattingUser =  (TextView)baseView.FindViewById(Resource.Id.chatting_user_tv);
			chattingUserTitle =  (TextView)baseView.FindViewById(Resource.Id.chatting_user_title);
			voicePlayAnim = (TextView)baseView.FindViewById(Resource.Id.chatting_voice_play_anim_tv);
			checkBox = (CheckBox)baseView.FindViewById(Resource.Id.chatting_checkbox);
			chattingMaskView = baseView.FindViewById(Resource.Id.chatting_maskview);
			uploadState = (ImageView)baseView.FindViewById(Resource.Id.chatting_state_iv);
			contentTv = (TextView)baseView.FindViewById(Resource.Id.chatting_content_itv);
			voicePlayFrameLayout = (FrameLayout)baseView.FindViewById(Resource.Id.chatting_voice_play_content);
			voiceAnim = (CCPAnimImageView)baseView.FindViewById(Resource.Id.chatting_voice_anim);
			voiceAnim.restBackground();
			if (receive)
			{
				// This overwrites the type given to the constructor: received holders end with 5,
				// sent holders with 6.
				type = 5;
				voiceAnim.setVoiceFrom(true);
				voiceLoading = (CCPAnimImageView)baseView.FindViewById(Resource.Id.chatting_voice_loading);
				voiceLoading.setVoiceFrom(true);
				voiceLoading.restBackground();
				// Received holders return here, so voiceSending, progressBar and voiceSendigBG
				// stay null for them. Any code touching those fields must check the direction
				// first.
				return this;
			}
			voiceSending = (ProgressBar)baseView.FindViewById(Resource.Id.chatting_voice_sending);
			progressBar = (ProgressBar)baseView.FindViewById(Resource.Id.uploading_pb);
			voiceSendigBG = (TextView)baseView.FindViewById(Resource.Id.chatting_voice_sending_bg);
			voiceAnim.setVoiceFrom(false);
			type = 6;
			return this;
		}

		/// <summary>
		/// uploadState is always hidden. The receive flag picks voiceLoading or voiceSendigBG,
		/// matching the fields initBaseHolder filled for that direction.
		/// </summary>
		private static void uploadVoiceStatus(VoiceRowViewHolder holder, ViewStates uploadVisibility, ViewStates playVisibility, bool receive)
		{
			(holder.uploadState).Visibility = ViewStates.Gone;
			(holder.contentTv).Visibility = playVisibility;
			(holder.voicePlayFrameLayout).Visibility = playVisibility;
			if (receive)
			{
				(holder.voiceLoading).Visibility = uploadVisibility;
				return;
			}
			(holder.voiceSendigBG).Visibility = uploadVisibility;
		}

		public static void initVoiceRow(VoiceRowViewHolder holder, MessageStorage detail, int position, ChatView activity, bool receive)
		{
			if (holder == null) return;
			var duration = detail.Duration;
			
			// A zero or negative duration is shown as 1 second and sized as getTimeWidth(1), which
			// is 80.
			if (duration < 1) duration = 1;
			(holder.voiceAnim).Visibility = ViewStates.Gone;
			// The tag carries holder.type and the receive flag, so the shared click listener knows
			// which row and direction was tapped.
			var tag = ViewHolderTag.createTag(detail, ViewHolderTag.TagType.TAG_VOICE, position, holder.type, receive);
			(holder.voicePlayAnim).Tag = tag;
			(holder.voicePlayAnim).SetOnClickListener(activity.ChattingAdapter.getOnClickListener());
			var dataAdapter = activity.ChattingAdapter;
			// When this row's position equals mVoicePosition, the row is drawn in its playing
			// state with the animation running. This branch returns before the background is set
			// below.
			if (dataAdapter.mVoicePosition == position)
			{
				uploadVoiceStatus(holder, ViewStates.Gone, ViewStates.Visible, receive);
				(holder.voiceAnim).Visibility = ViewStates.Visible;
				holder.voiceAnim.startVoiceAnimation();
				// For example, 15 seconds gives getTimeWidth(15) = 152 dp, which is converted to
				// pixels through the display density.
				holder.voiceAnim.SetWidth(DensityUtil.FromDPToPix((activity).Context, getTimeWidth(duration)));
				holder.contentTv.SetTextColor(Android.Graphics.Color.ParseColor("#7390A0"));
				holder.contentTv.SetShadowLayer(2, 1.2f, 1.2f, Android.Graphics.Color.ParseColor("#ffffffff"));
				(holder.contentTv).Visibility = ViewStates.Visible;
				(holder.contentTv).Text = string.Format("{0:d}\"", duration);//详细时间
				holder.voicePlayAnim.SetWidth(DensityUtil.FromDPToPix((activity).Context, getTimeWidth(duration)));
				return;
			}
			holder.voiceAnim.stopVoiceAnimation();
			(holder.voiceAnim).Visibility = ViewStates.Gone;
			if (detail.SendStatus == MessageStatus.Success)
			{
				holder.contentTv.SetTextColor(Android.Graphics.Color.ParseColor("#7390A0"));
				holder.contentTv.SetShadowLayer(2, 1.2f, 1.2f, Android.Graphics.Color.ParseColor("#ffffffff"));
				(holder.contentTv).Visibility = ViewStates.Visible;
				(holder.contentTv).Text = string.Format("{0:d}\"", duration);
				(holder.voiceAnim).SetWidth(DensityUtil.FromDPToPix(activity.Context, getTimeWidth(duration)));
				(holder.voicePlayAnim).SetWidth(DensityUtil.FromDPToPix(activity.Context, getTimeWidth(duration)));
				uploadVoiceStatus(holder, ViewStates.Gone, ViewStates.Visible, receive);
			}
			else
			{
				// For a non-Success status the shadow is cleared. A None status also hides the
				// duration text. Both widths are a fixed 80, passed to SetWidth without dp
				// conversion.
				holder.contentTv.SetShadowLayer(0, 0, 0, Android.Graphics.Color.ParseColor("#000000"));
				if (detail.SendStatus == MessageStatus.None)
				{
					uploadVoiceStatus(holder, ViewStates.Gone, ViewStates.Visible, receive);
					(holder.contentTv).Visibility = ViewStates.Gone;
				}
				else
				{
					uploadVoiceStatus(holder, ViewStates.Gone, ViewStates.Visible, receive);
				}
				(holder.voiceAnim).SetWidth(80);
				holder.voicePlayAnim.SetWidth(80);
			}

			// The bubble background follows the direction: chatto_bg for sent rows, chatfrom_bg
			// for received rows.
			if (!receive)
			{
				(holder.voiceAnim).SetBackgroundResource(Resource.Drawable.chatto_bg);
				(holder.voicePlayAnim).SetBackgroundResource(Resource.Drawable.chatto_bg);
			}
			else
			{
				(holder.voiceAnim).SetBackgroundResource(Resource.Drawable.chatfrom_bg);
				(holder.voicePlayAnim).SetBackgroundResource(Resource.Drawable.chatfrom_bg);
			}
			(holder.contentTv).TextAlignment = TextAlignment.Center;
		}

		public static int getTimeWidth(int time)
		{
			// Durations up to 2 give 80. Durations from 3 to 9 add 9 per second over 2, so 9 gives
			// 143. Durations from 10 to 59 use integer tens, so 10 gives 152 and 59 gives 188.
			// Durations of 60 or more give 204.
			return time <= 2 ? 80 : (time < 10 ? 80 + 9 * (time - 2) : (time < 60 ? 80 + 9 * (7 + time / 10) : 204));
		}
	}
}
