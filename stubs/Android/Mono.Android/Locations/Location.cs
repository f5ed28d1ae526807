// Stand-in for the Android host: android.location.Location.
namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
    }
}
