// Stand-in for AndroidHUD (AndHUD): the overlay that shows a spinner, a toast or an image with a
// message over the screen. There is no screen here: the overlay on show is kept (Current), written
// to the console, and goes away at its timeout or on Dismiss; the host taps it with Click().
using System;
using System.Threading;
using Android.Content;
using Android.Graphics.Drawables;

namespace AndroidHUD
{
    public enum MaskType
    {
        None = 1,
        Clear = 2,
        Black = 3,
    }

    public class AndHUD
    {
        static readonly AndHUD shared = new AndHUD();
        readonly object lockObj = new object();
        Timer timer;
        Action clickCallback;

        public static AndHUD Shared
        {
            get { return shared; }
        }

        /// <summary>
        /// The message on screen, or null when nothing is shown.
        /// </summary>
        public string CurrentStatus { get; private set; }

        /// <summary>
        /// What is shown: "progress", "toast" or "image".
        /// </summary>
        public string CurrentKind { get; private set; }

        public Drawable CurrentImage { get; private set; }

        public MaskType CurrentMaskType { get; private set; }

        public void Show(Context context, string status = null, int progress = -1, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, bool centered = true, Action cancelCallback = null)
        {
            Open("progress", status, null, maskType, timeout, clickCallback);
        }

        public void ShowToast(Context context, string status, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, bool centered = true, Action clickCallback = null, Action cancelCallback = null)
        {
            Open("toast", status, null, maskType, timeout, clickCallback);
        }

        public void ShowImage(Context context, Drawable drawable, string status = null, MaskType maskType = MaskType.Black, TimeSpan? timeout = null, Action clickCallback = null, Action cancelCallback = null)
        {
            Open("image", status, drawable, maskType, timeout, clickCallback);
        }

        public void Dismiss(Context context = null)
        {
            lock (lockObj)
            {
                timer?.Dispose();
                timer = null;
                CurrentStatus = null;
                CurrentKind = null;
                CurrentImage = null;
                clickCallback = null;
            }
        }

        /// <summary>
        /// A tap on the overlay: its click callback runs.
        /// </summary>
        public void Click()
        {
            Action callback;
            lock (lockObj) callback = clickCallback;
            callback?.Invoke();
        }

        void Open(string kind, string status, Drawable image, MaskType maskType, TimeSpan? timeout, Action click)
        {
            lock (lockObj)
            {
                timer?.Dispose();
                timer = null;
                CurrentKind = kind;
                CurrentStatus = status ?? string.Empty;
                CurrentImage = image;
                CurrentMaskType = maskType;
                clickCallback = click;
                if (timeout.HasValue)
                {
                    Timer t = null;
                    t = new Timer(_ =>
                    {
                        lock (lockObj)
                        {
                            if (timer != t) return;
                        }
                        Dismiss();
                    });
                    timer = t;
                    t.Change(timeout.Value, Timeout.InfiniteTimeSpan);
                }
            }
            Console.WriteLine("[hud] " + kind + ": " + status);
        }
    }
}
