using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    /// <summary>
    /// The voice row's playing animation: a view whose background runs the three playing frames
    /// while its voice message plays, and shows the still playing icon otherwise. The frames face
    /// the side of the message (received "from" rows or sent "to" rows), set by setVoiceFrom.
    /// </summary>
    public class CCPAnimImageView : TextView
    {
        private const int FrameDuration = 300;

        private bool mFrom;
        private AnimationDrawable mVoiceAnimation;

        public CCPAnimImageView(Context context) : base(context)
        {
        }

        public CCPAnimImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public void setVoiceFrom(bool from)
        {
            mFrom = from;
        }

        /// <summary>
        /// Shows the still icon of the message's side.
        /// </summary>
        public void restBackground()
        {
            SetBackgroundResource(mFrom ? Resource.Drawable.chatfrom_voice_playing : Resource.Drawable.chatto_voice_playing);
        }

        public void startVoiceAnimation()
        {
            stopVoiceAnimation();
            mVoiceAnimation = new AnimationDrawable();
            if (mFrom)
            {
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatfrom_voice_playing_f1), FrameDuration);
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatfrom_voice_playing_f2), FrameDuration);
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatfrom_voice_playing_f3), FrameDuration);
            }
            else
            {
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatto_voice_playing_f1), FrameDuration);
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatto_voice_playing_f2), FrameDuration);
                mVoiceAnimation.AddFrame(Resources.GetDrawable(Resource.Drawable.chatto_voice_playing_f3), FrameDuration);
            }
            mVoiceAnimation.OneShot = false;
            SetBackgroundDrawable(mVoiceAnimation);
            mVoiceAnimation.Start();
        }

        public void stopVoiceAnimation()
        {
            if (mVoiceAnimation == null)
            {
                return;
            }
            mVoiceAnimation.Stop();
            mVoiceAnimation = null;
            restBackground();
        }
    }
}
