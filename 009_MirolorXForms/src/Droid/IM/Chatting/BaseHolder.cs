using Android.Views;
using Android.Widget;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天行缓存: the views every chat row shares (time, user name and title, check box, mask,
    /// send state and progress), kept as the row view's Tag. type is the row type the holder was
    /// made for, so a recycled view is only reused by a row of the same type.
    /// </summary>
    public class BaseHolder : Java.Lang.Object
    {
        protected View baseView;
        public int type;

        public TextView chattingTime;
        public TextView chattingUser;
        public TextView chattingUserTitle;
        public CheckBox checkBox;
        public View chattingMaskView;
        public ImageView uploadState;
        public ProgressBar progressBar;

        public BaseHolder(int type)
        {
            this.type = type;
        }

        /// <summary>
        /// 初始化缓存: keeps the row view; each holder kind then looks up its own views in it.
        /// </summary>
        public virtual BaseHolder initBaseHolder(View baseView, bool receive)
        {
            this.baseView = baseView;
            return this;
        }

        public View getBaseView()
        {
            return baseView;
        }

        public int getType()
        {
            return type;
        }

        public TextView getChattingTime()
        {
            return chattingTime;
        }

        public void setChattingTime(TextView chattingTime)
        {
            this.chattingTime = chattingTime;
        }

        public TextView getChattingUser()
        {
            return chattingUser;
        }

        public virtual ProgressBar getUploadProgressBar()
        {
            return progressBar;
        }
    }
}
