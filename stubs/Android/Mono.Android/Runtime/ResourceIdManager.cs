// Stand-in for the Android host: brings a library's resource ids up to the app's. No APK is
// packaged here, so the ids in the Resource classes stand as they are.
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }
}
