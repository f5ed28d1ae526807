// Stand-in for the Android host: the app's assets. No APK is packaged here: the assets are the
// files of an Assets folder beside the running program, if there is one.
using System.IO;

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager Shared = new AssetManager();

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(System.AppContext.BaseDirectory, "Assets", fileName));
        }

        public string[] List(string path)
        {
            var dir = Path.Combine(System.AppContext.BaseDirectory, "Assets", path);
            return Directory.Exists(dir) ? Directory.GetFiles(dir) : new string[0];
        }
    }
}
