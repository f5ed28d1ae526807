// Stand-in for the Android host: android.widget.ImageView.
using Android.Content;

namespace Android.Widget
{
    public class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context)
        {
        }
    }
}
