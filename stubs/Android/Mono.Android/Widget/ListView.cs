// Stand-in for the Android host: android.widget.ListView; rows are its child views.
using Android.Content;

namespace Android.Widget
{
    public class ListView : Android.Views.ViewGroup
    {
        public ListView(Context context) : base(context)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }
}
