// Stand-in for the Android host: android.view.animation.Animation.
namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object
    {
    }
}
