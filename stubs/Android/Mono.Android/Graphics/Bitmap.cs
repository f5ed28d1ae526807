// Stand-in for the Android host: android.graphics.Bitmap.
namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
    }
}
