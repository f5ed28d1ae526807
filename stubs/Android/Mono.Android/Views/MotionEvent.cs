// Stand-in for the Android host: a touch event (what, where, when).
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6,
        Mask = 255,
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        float x;
        float y;

        MotionEvent(MotionEventActions action, float x, float y, long eventTime)
        {
            Action = action;
            this.x = x;
            this.y = y;
            EventTime = eventTime;
            DownTime = eventTime;
        }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x, y, eventTime) { DownTime = downTime };
        }

        public MotionEventActions Action { get; private set; }

        public MotionEventActions ActionMasked
        {
            get { return Action & MotionEventActions.Mask; }
        }

        public long EventTime { get; private set; }

        public long DownTime { get; private set; }

        /// <summary>
        /// Raw and plain coordinates are the same here; Android gives screen coordinates for RawX
        /// and RawY and view-relative ones for GetX and GetY.
        /// </summary>
        public float RawX
        {
            get { return x; }
        }

        public float RawY
        {
            get { return y; }
        }

        public int PointerCount
        {
            get { return 1; }
        }

        public float GetX()
        {
            return x;
        }

        public float GetY()
        {
            return y;
        }

        /// <summary>
        /// The pointer index is ignored, in line with PointerCount's fixed 1.
        /// </summary>
        public float GetX(int pointerIndex)
        {
            return x;
        }

        public float GetY(int pointerIndex)
        {
            return y;
        }

        public void Recycle()
        {
        }
    }

    public enum Keycode
    {
        Back = 4,
        Enter = 66,
        Del = 67,
        Menu = 82,
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }

        public Keycode KeyCode { get; private set; }

        public int RepeatCount { get; set; }
    }
}
