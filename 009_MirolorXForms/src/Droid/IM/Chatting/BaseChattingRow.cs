using Android.Views;
using Mirolor.XCore.IM.Models;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天行基类: one kind of chat row. mRowType is the row's own type number, given to the
    /// holders it makes. BuildChattingBaseData fills what every row shows (the sender's name and
    /// title) and then the row's own content through buildChattingData.
    /// </summary>
    public abstract class BaseChattingRow : IChattingRow
    {
        protected int mRowType;

        public BaseChattingRow(int type)
        {
            mRowType = type;
        }

        public abstract View BuildChatView(LayoutInflater inflater, View convertView);

        public void BuildChattingBaseData(View context, BaseHolder holder, MessageStorage detail, int position)
        {
            if (detail != null)
            {
                // Name and title come from the chat members (ChatView.FillMoreInformation); a row
                // whose sender is not a known member shows neither.
                setTextOrHide(holder.chattingUser, detail.Name);
                setTextOrHide(holder.chattingUserTitle, detail.Title);
            }
            buildChattingData(context, holder, detail, position);
        }

        /// <summary>
        /// 构建聊天内容: fills the row's own views for the message at this position.
        /// </summary>
        protected abstract void buildChattingData(View context, BaseHolder baseHolder, MessageStorage detail, int position);

        public abstract ChattingRowType GetChatViewType();

        public abstract bool onCreateRowContextMenu(IContextMenu contextMenu, View targetView, MessageStorage detail);

        /// <summary>
        /// 设置消息状态: a failed message shows the resend icon, whose tap (tag TAG_RESEND_MSG,
        /// through the given listener) offers to send it again; a message being sent shows the
        /// progress bar; any other state shows neither. Returns the icon's drawable, or 0.
        /// </summary>
        protected static int getMsgStateResId(int position, BaseHolder holder, MessageStorage detail, View.IOnClickListener onClickListener)
        {
            int resId = 0;
            if (detail.SendStatus == MessageStatus.Failed)
            {
                resId = Resource.Drawable.msg_state_failed_resend;
            }

            Android.Widget.ProgressBar progressBar = holder.getUploadProgressBar();
            if (progressBar != null)
            {
                progressBar.Visibility = detail.SendStatus == MessageStatus.Sending ? ViewStates.Visible : ViewStates.Gone;
            }

            Android.Widget.ImageView stateView = holder.uploadState;
            if (stateView != null)
            {
                if (resId != 0)
                {
                    stateView.SetImageResource(resId);
                    stateView.Tag = ViewHolderTag.createTag(detail, ViewHolderTag.TagType.TAG_RESEND_MSG, position);
                    stateView.SetOnClickListener(onClickListener);
                    stateView.Visibility = ViewStates.Visible;
                }
                else
                {
                    stateView.SetOnClickListener(null);
                    stateView.Visibility = ViewStates.Gone;
                }
            }
            return resId;
        }

        private static void setTextOrHide(Android.Widget.TextView view, string text)
        {
            if (view == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                view.Visibility = ViewStates.Gone;
                return;
            }
            view.Text = text;
            view.Visibility = ViewStates.Visible;
        }
    }
}
