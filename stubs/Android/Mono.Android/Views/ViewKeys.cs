// Stand-in for the Android host: the key and drag listeners of android.view.View, its key handling
// (a key the view does not handle is not consumed), whether it is shown (it and every parent
// visible), and View.inflate.
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public partial class View
    {
        IOnKeyListener keyListener;
        IOnDragListener dragListener;

        public string ContentDescription { get; set; }

        public bool KeepScreenOn { get; set; }

        public Android.OS.IBinder ApplicationWindowToken
        {
            get { return WindowToken; }
        }

        public bool IsShown
        {
            get
            {
                for (var v = this; v != null; v = v.Parent)
                {
                    if (v.Visibility != ViewStates.Visible) return false;
                }
                return true;
            }
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        public void SetOnKeyListener(IOnKeyListener l)
        {
            keyListener = l;
        }

        public void SetOnDragListener(IOnDragListener l)
        {
            dragListener = l;
        }

        /// <summary>
        /// A key pressed on the view: its key listener, then OnKeyDown.
        /// </summary>
        public bool DispatchKeyEvent(KeyEvent e)
        {
            if (keyListener != null && keyListener.OnKey(this, e.KeyCode, e))
                return true;
            return e.Action == KeyEventActions.Down && OnKeyDown(e.KeyCode, e);
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return false;
        }

        public interface IOnKeyListener : IJavaObject
        {
            bool OnKey(View v, [GeneratedEnum] Keycode keyCode, KeyEvent e);
        }

        public interface IOnDragListener : IJavaObject
        {
        }
    }
}
