// Stand-in for the Android host: android.graphics.drawable.Drawable.
namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }
}
