// Stand-in for the Android host: android.os.Environment. The external storage ("SD card") is a
// folder of this machine: $POSTOP_SDCARD, or postop-sdcard under the temp folder; it is always
// mounted.
using System.IO;

namespace Android.OS
{
    public static class Environment
    {
        public const string MediaMounted = "mounted";

        public static string DirectoryPictures = "Pictures";
        public static string DirectoryDcim = "DCIM";
        public static string DirectoryMusic = "Music";

        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                var root = System.Environment.GetEnvironmentVariable("POSTOP_SDCARD");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Path.GetTempPath(), "postop-sdcard");
                Directory.CreateDirectory(root);
                return new Java.IO.File(root);
            }
        }

        public static string ExternalStorageState
        {
            get { return MediaMounted; }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var dir = new Java.IO.File(ExternalStorageDirectory, type);
            dir.Mkdirs();
            return dir;
        }
    }
}
