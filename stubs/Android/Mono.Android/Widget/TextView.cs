// Stand-in for the Android host: android.widget.TextView; it keeps its text.
using Android.Content;

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }
    }
}
