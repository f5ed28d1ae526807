/*
 * Plays local voice clips through one MediaPlayer, tracked by a small state machine: stopped,
 * playing, paused and error. playVoice leads to the private play overloads, which accept a clip
 * only in the stopped state and choose the music or voice-call stream. pause, resume and stop move
 * between the states, and stop releases the player, so the next play creates a fresh one. A
 * completion callback sets the state back to stopped and notifies the registered
 * IOnVoicePlayCompletionListener.
 */
using System;
using Android.Media;
using Android.Content;
using System.IO;

namespace Mirolor.XForms.Droid.IM.Chatting
{
    public class MediaPlayTools
    {
        /// <summary>
        /// getInstance creates this single instance on first use and returns the same one after
        /// that.
        /// </summary>
        private static MediaPlayTools mInstance;
        private static string TAG = "MediaPlayTools";
        private MediaPlayer mediaPlayer = new MediaPlayer();
        private static int STATUS_ERROR = -1;
        /// <summary>
        /// STATUS_STOP has no initializer, so it is 0, which is also the default of status: a new
        /// instance starts out stopped.
        /// </summary>
        private static int STATUS_STOP;
        private static int STATUS_PLAYING = 1;
        private static int STATUS_PAUSE = 2;
        /// <summary>
        /// Path of the last clip requested; setSpeakerOn plays it again.
        /// </summary>
        private string urlPath = string.Empty;

        public MediaPlayTools()
        {
            setOnCompletionListener();
            setOnErrorListener();
        }
        public static MediaPlayTools getInstance()
        {
            if (mInstance == null)
            {
                mInstance = new MediaPlayTools();
            }
            return mInstance;
        }
        private IOnVoicePlayCompletionListener mListener;
        private int status;
        /// <summary>
        /// When true, setSpeakerOn returns without doing anything.
        /// </summary>
        private bool calling = false;
        class OnCompletionListener : Java.Lang.Object, MediaPlayer.IOnCompletionListener
        {
            MediaPlayTools tools;
            public OnCompletionListener(MediaPlayTools tools)
            {
                this.tools = tools;
            }

            public void OnCompletion(MediaPlayer mp)
            {
                // Completion marks the clip stopped without releasing the player; the next play
                // resets and reuses it.
                tools.status = STATUS_STOP;
                if (tools.mListener != null)
                {
                    tools.mListener.OnVoicePlayCompletion();
                }
            }
        }

        private void play(bool isEarpiece, int seek)
        {
            Android.Media.Stream streamType = Android.Media.Stream.Music;
            // A missing or nonexistent local file throws, so the caller sees the failure.
            if (string.IsNullOrEmpty(urlPath) || !File.Exists(urlPath))
            {
                throw new FileNotFoundException(urlPath);
            }

            if (isEarpiece)
            {
                streamType = Android.Media.Stream.VoiceCall;
            }

            // stop releases the player and sets it to null, so it is rebuilt here with its
            // listeners.
            if (mediaPlayer == null)
            {
                mediaPlayer = new MediaPlayer();
                setOnCompletionListener();
                setOnErrorListener();
            }

            try
            {
                // Reset returns the player to idle, which MediaPlayer requires before a new data
                // source; Prepare runs synchronously, and the seek is applied only when positive.
                mediaPlayer.Reset();
                mediaPlayer.SetAudioStreamType(streamType);
                mediaPlayer.SetDataSource(urlPath);
                mediaPlayer.Prepare();
                if (seek > 0)
                {
                    mediaPlayer.SeekTo(seek);
                }
                mediaPlayer.Start();
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Plays only from the stopped state, so a paused player must be stopped before starting a
        /// new clip; an errored one is stopped here first.
        /// </summary>
        private bool play(string urlPath, bool isEarpiece, int seek)
        {
            if (status == STATUS_ERROR)
            {
                stop();
            }
            if (status != STATUS_STOP)
            {
                return false;
            }

            // The path is stored before playback starts, so it is kept even when playback fails.
            this.urlPath = urlPath;

            bool ret = false;
            try
            {
                play(isEarpiece, seek);
                status = STATUS_PLAYING;
                ret = true;
            }
            catch (Exception ie)
            {
                // The fallback retries on the voice-call stream; the same file check runs again,
                // so a missing file throws once more and the method returns false.
                try
                {
                    play(true, seek);
                    ret = true;
                }
                catch (Exception e)
                {
                    ret = false;
                }
            }
            return ret;
        }

        public bool playVoice(string urlPath, bool isEarpiece)
        {
            return play(urlPath, isEarpiece, 0);
        }

        public bool resume()
        {
            // Only a paused clip resumes; if Start fails the state becomes error, and the next
            // play clears it by calling stop first.
            if (status != STATUS_PAUSE)
            {
                return false;
            }

            bool ret = false;
            try
            {
                mediaPlayer.Start();
                status = STATUS_PLAYING;
                ret = true;
            }
            catch (Exception e)
            {
                status = STATUS_ERROR;
                ret = false;
            }
            return ret;
        }

        public bool stop()
        {
            // Calling stop when already stopped returns false. In the error state MediaPlayer does
            // not allow Stop, so the player is only released.
            if (status != STATUS_PLAYING && status != STATUS_PAUSE && status != STATUS_ERROR)
            {
                return false;
            }
            bool ret = false;
            try
            {
                if (mediaPlayer != null)
                {
                    if (status != STATUS_ERROR)
                    {
                        mediaPlayer.Stop();
                    }
                    mediaPlayer.Release();
                    mediaPlayer = null;
                }
                status = STATUS_STOP;
                ret = true;
            }
            catch (Exception e)
            {
                status = STATUS_ERROR;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Restarts the clip on the other stream at the position it had reached: speaker on selects
        /// music and off selects the voice-call stream. A missing player is created first so that
        /// CurrentPosition can be read. If nothing was playing, stop returns false but the state is
        /// still stopped, so the last clip plays again from that position.
        /// </summary>
        public void setSpeakerOn(bool speakerOn)
        {
            if (mediaPlayer == null)
            {
                mediaPlayer = new MediaPlayer();
            }
            if (calling)
            {
                return;
            }

            int seek = mediaPlayer.CurrentPosition;
            stop();
            if (mediaPlayer != null)
            {
                setOnCompletionListener();
                setOnErrorListener();
            }
            play(urlPath, !speakerOn, seek);
        }

        public bool pause()
        {
            // Only a playing clip can pause; if Pause fails the state becomes error.
            if (status != STATUS_PLAYING)
            {
                return false;
            }

            bool ret = false;
            try
            {
                mediaPlayer.Pause();
                status = STATUS_PAUSE;
                ret = true;
            }
            catch (Exception e)
            {
                ret = false;
                status = STATUS_ERROR;
            }
            return ret;
        }

        public int getStatus()
        {
            return status;
        }

        public bool isPlaying()
        {
            if (status == STATUS_PLAYING)
            {
                return true;
            }
            return false;
        }

        private void setOnCompletionListener()
        {
            mediaPlayer.SetOnCompletionListener(new OnCompletionListener(this));
        }

        private void setOnErrorListener()
        {
            // Passing null registers no error listener.
            mediaPlayer.SetOnErrorListener(null);
        }

        public void setOnVoicePlayCompletionListener(IOnVoicePlayCompletionListener l)
        {
            this.mListener = l;
        }
    }
}
