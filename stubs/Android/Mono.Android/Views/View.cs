// Stand-in for the Android host: android.view.View. A view keeps what is set on it; nothing is
// drawn.
using Android.Content;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }

        public int Id { get; set; }

        public Java.Lang.Object Tag { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup Parent { get; internal set; }

        public T FindViewById<T>(int id) where T : View
        {
            return FindViewById(id) as T;
        }

        public virtual View FindViewById(int id)
        {
            return Id == id ? this : null;
        }

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }
    }
}
