// Stand-in for the Android host: the package manager; the one app installed is the running one,
// with the context's resources.
namespace Android.Content.PM
{
    public class PackageManager : Java.Lang.Object
    {
        internal static readonly PackageManager Shared = new PackageManager();

        public Android.Content.Res.Resources GetResourcesForApplication(string packageName)
        {
            return Android.App.Application.Context.Resources;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { PackageName = packageName, VersionName = "1.0", VersionCode = 1 };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }

        public string VersionName { get; set; }

        public int VersionCode { get; set; }
    }

    [System.Flags]
    public enum PackageInfoFlags
    {
        Activities = 1,
        MetaData = 128,
    }
}
