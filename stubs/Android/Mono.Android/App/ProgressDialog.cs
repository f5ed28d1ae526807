// Stand-in for the Android host: android.app.ProgressDialog.
namespace Android.App
{
    public class ProgressDialog : Java.Lang.Object
    {
    }
}
