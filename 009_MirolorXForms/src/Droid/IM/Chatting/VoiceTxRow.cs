/*
 * Builds and binds sent voice rows. It inflates the outgoing voice layout when needed, shows a
 * sending spinner, calls the shared initVoiceRow with receive set to false, and then passes state
 * handling to getMsgStateResId. It offers no context menu.
 */
using Android.Views;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class VoiceTxRow : BaseChattingRow
	{
		public VoiceTxRow(int type)
			: base(type)
		{
			
		}

		public override View BuildChatView(LayoutInflater inflater, View convertView)
		{
			// A recycled view is reused only when its holder type matches mRowType. Otherwise a
			// new holder is created with the sent-side view lookups.
			if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
			{
				convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_to_voice);
				var holder = new VoiceRowViewHolder(mRowType);
				// item 通用部分
				convertView.Tag = holder.initBaseHolder(convertView, false);
			}
			return convertView;
		}

		public override ChattingRowType GetChatViewType()
		{
			return ChattingRowType.VoiceRowTransmit;
		}

		public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
		{
			return false;
		}

		protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
		{
			var holder = (VoiceRowViewHolder) baseHolder;
			// This runs before the null check, so it applies even when detail is null.
			holder.voiceAnim.setVoiceFrom(false);
			if (detail != null)
			{
				// The voiceSending spinner is visible only while the status is Sending.
				if (detail.SendStatus == MessageStatus.Sending)
				{
					(holder.voiceSending).Visibility = ViewStates.Visible;
				}
				else
				{
					(holder.voiceSending).Visibility = ViewStates.Gone;
				}
				VoiceRowViewHolder.initVoiceRow(holder, detail, position, (ChatView) context, false);
				var listener = ((ChatView)context).ChattingAdapter.getOnClickListener();
				// After the shared bind, this passes the position, holder, message and the
				// adapter's click listener to getMsgStateResId.
				getMsgStateResId(position, holder, detail, listener);
			}
		}
	}
}
