/*
 * Builds and binds received voice rows. It inflates the incoming voice layout when needed, then
 * calls VoiceRowViewHolder.initVoiceRow with receive set to true. It offers no context menu.
 */
using Android.Views;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
	public class VoiceRxRow : BaseChattingRow
	{
		public VoiceRxRow(int type)
			: base(type)
		{
		}

		public override View BuildChatView(LayoutInflater inflater, View convertView)
		{
			// A recycled view is kept only when its holder's type equals mRowType. Otherwise a new
			// container is inflated and a new holder is attached as its Tag.
			if (convertView == null || ((BaseHolder)convertView.Tag).getType() != mRowType)
			{
				convertView = new ChattingItemContainer(inflater, Resource.Layout.chatting_item_from_voice);
				var holder = new VoiceRowViewHolder(mRowType);
				// item 通用部分
				convertView.Tag = holder.initBaseHolder(convertView, true);
			}
			return convertView;
		}

		public override ChattingRowType GetChatViewType()
		{
			return ChattingRowType.VoiceRowReceived;
		}

		public override bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail)
		{
			return false;
		}

		protected override void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position)
		{
			var holder = (VoiceRowViewHolder) baseHolder;
			if (detail != null)
			{
				// The view is cast to ChatView, so any other view type throws
				// InvalidCastException.
				VoiceRowViewHolder.initVoiceRow(holder, detail, position, (ChatView) context, true);
				holder.voiceAnim.setVoiceFrom(true);
			}
		}
	}
}
