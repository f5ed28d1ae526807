/*
 * Handles taps on chat row views by reading the ViewHolderTag stored in the tapped view's Tag,
 * which carries the message, its row position and an action type. Voice taps toggle playback
 * through the shared MediaPlayTools instance and the adapter's mVoicePosition. Picture taps open
 * the photo browser over all successfully sent images. Resend taps are handed back to the
 * ChatView. A nested listener resets the voice marker when playback ends.
 */
using Mirolor.XCore.IM.Models;
using System.Linq;
using Android.Content;
using Android.Views;
using Mirolor.XCore.Services;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// 聊天界面点击事件集合类.
    /// </summary>
    public class ChattingListClickListener : Java.Lang.Object, View.IOnClickListener
    {
        /// <summary>
        /// 聊天界面.
        /// </summary>
        private ChatView mContext;

        /// <summary>
        /// 实例化聊天界面点击事件集合类.
        /// </summary>
        public ChattingListClickListener(ChatView activity, string userName)
        {
            mContext = activity;
        }

        protected virtual IPhotoBrowserService PhotoBrowserService
        {
            // The service is looked up through Xamarin.Forms DependencyService on every access,
            // and a subclass may override the property to supply its own.
            get { return Xamarin.Forms.DependencyService.Get<IPhotoBrowserService>(); }
        }

        public void OnClick(View v)
        {
            // Every view using this listener must carry a ViewHolderTag in Tag, or the cast throws
            // InvalidCastException.
            ViewHolderTag tag = (ViewHolderTag) v.Tag;
            MessageStorage iMessage = tag.detail;
            switch (tag.type)
            {
                case ViewHolderTag.TagType.TAG_VIEW_FILE:
                    break;
                case ViewHolderTag.TagType.TAG_VOICE:
                    //语音
                    if (iMessage == null)
                    {
                        return;
                    }
                    MediaPlayTools mediaUtil = MediaPlayTools.getInstance();
                    ChattingListAdapter adapter = mContext.ChattingAdapter;
                    // Any playing clip is stopped first, so a tap either stops the current clip or
                    // switches to another.
                    if (mediaUtil.isPlaying())
                    {
                        mediaUtil.stop();
                    }
                    // For example, while row 4 plays, tapping row 4 stops it and clears the marker
                    // to -1. Tapping row 7 stops row 4, plays row 7 and sets the marker to 7.
                    if (adapter.mVoicePosition == tag.position)
                    {
                        adapter.mVoicePosition = -1;
                        adapter.NotifyDataSetChanged();
                    }
                    else
                    {
                        // The completion listener is attached before playback starts, so the
                        // marker is reset when the clip ends.
                        mediaUtil.setOnVoicePlayCompletionListener(new OnVoicePlayCompletionListener(adapter));

                        string voiceFilePath = tag.detail.FilePath;
                        mediaUtil.playVoice(voiceFilePath, false);
                        adapter.setVoicePosition(tag.position);
                        adapter.NotifyDataSetChanged();
                    }
                    break;
                case ViewHolderTag.TagType.TAG_VIEW_PICTURE:
                    //启动图片浏览器
                    if (iMessage != null)
                    {
                        var photos = mContext.ChattingAdapter.GetAllPhotos();
                        // The remote FileUrl is matched first, then the local FilePath, because
                        // GetAllPhotos stores whichever of the two it used. With no match, the
                        // browser opens at index 0.
                        var photo = photos.FirstOrDefault(p => p.Url == iMessage.FileUrl);
                        if(photo == null)
                            photo = photos.FirstOrDefault(p => p.Url == iMessage.FilePath);
                        int currentIndex = 0;
                        if(photo!=null)
                            currentIndex = photos.IndexOf(photo);

                        PhotoBrowserService.Show(photos, currentIndex);
                        
                    }
                    break;
                case ViewHolderTag.TagType.TAG_RESEND_MSG:
                    //重发
                    mContext.DoResendMsgRetryTips(iMessage, tag.position);
                    break;
                default:
                    break;
            }
        }

        private class OnVoicePlayCompletionListener : Java.Lang.Object, IOnVoicePlayCompletionListener
        {
            private ChattingListAdapter listAdapter;
            public OnVoicePlayCompletionListener(ChattingListAdapter listAdapter)
            {
                this.listAdapter = listAdapter;
            }
            public void OnVoicePlayCompletion()
            {
                // Clearing the marker and notifying redraws the rows without the playing state.
                listAdapter.mVoicePosition = -1;
                listAdapter.NotifyDataSetChanged();
            }
        }
    }
}
