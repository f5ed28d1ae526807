// Stand-in for the Android host: sound. There is no speaker here: a player keeps its source and
// state, and a started player plays "instantly": it completes at once (Completion). A recorder
// writes an empty recording to its output file.
using System;
using Android.Content;

namespace Android.Media
{
    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4,
        All = 7,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            // The path is the lower-cased type name, so Notification and Alarm give
            // settings/system/notification and settings/system/alarm, not Android's
            // notification_sound and alarm_alert.
            return Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant());
        }
    }

    public class MediaPlayer : Java.Lang.Object
    {
        public string DataSource { get; private set; }

        public bool Looping { get; set; }

        public bool IsPlaying { get; private set; }

        public bool IsPrepared { get; private set; }

        public Stream StreamType { get; private set; } = Stream.Music;

        public int Duration
        {
            // Always 0, where Android gives the length of the prepared media in milliseconds.
            get { return 0; }
        }

        public int CurrentPosition
        {
            get { return 0; }
        }

        IOnCompletionListener completionListener;
        IOnErrorListener errorListener;

        public event EventHandler Completion;

        public event EventHandler Prepared;

        public event EventHandler<ErrorEventArgs> Error;

        public void SetDataSource(string path)
        {
            DataSource = path;
        }

        public void SetDataSource(Context context, Android.Net.Uri uri)
        {
            DataSource = uri == null ? null : uri.ToString();
        }

        public void SetAudioStreamType(Stream streamtype)
        {
            StreamType = streamtype;
        }

        public void Prepare()
        {
            IsPrepared = true;
        }

        public void PrepareAsync()
        {
            IsPrepared = true;
            // Prepared is raised synchronously, before PrepareAsync returns, where Android raises
            // it later on the player's looper.
            Prepared?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// There is no state check, so a start before Prepare or after Reset still completes, where
        /// Android reports an error.
        /// </summary>
        public void Start()
        {
            IsPlaying = true;
            if (!Looping)
            {
                IsPlaying = false;
                completionListener?.OnCompletion(this);
                Completion?.Invoke(this, EventArgs.Empty);
            }
        }

        public void SetOnCompletionListener(IOnCompletionListener listener)
        {
            completionListener = listener;
        }

        public void SetOnErrorListener(IOnErrorListener listener)
        {
            errorListener = listener;
        }

        public interface IOnCompletionListener : Android.Runtime.IJavaObject
        {
            void OnCompletion(MediaPlayer mp);
        }

        public interface IOnErrorListener : Android.Runtime.IJavaObject
        {
            bool OnError(MediaPlayer mp, MediaError what, int extra);
        }

        public void Pause()
        {
            IsPlaying = false;
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        public void Reset()
        {
            IsPlaying = false;
            IsPrepared = false;
            DataSource = null;
        }

        public void Release()
        {
            Reset();
        }

        public void SeekTo(int msec)
        {
        }

        public class ErrorEventArgs : EventArgs
        {
            public bool Handled { get; set; }
        }
    }

    public enum MediaError
    {
        Unknown = 1,
        ServerDied = 100,
    }

    public enum Tone
    {
        Dtmf0 = 0,
        Dtmf1 = 1,
        Dtmf2 = 2,
        Dtmf3 = 3,
        Dtmf4 = 4,
        Dtmf5 = 5,
        Dtmf6 = 6,
        Dtmf7 = 7,
        Dtmf8 = 8,
        Dtmf9 = 9,
        PropBeep = 27,
        PropAck = 25,
    }

    public class ToneGenerator : Java.Lang.Object
    {
        public ToneGenerator(Stream streamType, int volume)
        {
        }

        public bool StartTone(Tone toneType)
        {
            return true;
        }

        public bool StartTone(Tone toneType, int durationMs)
        {
            return true;
        }

        public void StopTone()
        {
        }

        public void Release()
        {
        }
    }
}
