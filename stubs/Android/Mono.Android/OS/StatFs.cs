// Stand-in for the Android host: android.os.StatFs, the space of the file system that holds a
// path (this machine's drive that holds it), counted in blocks.
using System.IO;

namespace Android.OS
{
    public class StatFs : Java.Lang.Object
    {
        const int Block = 4096;
        readonly DriveInfo drive;

        public StatFs(string path)
        {
            drive = new DriveInfo(Path.GetFullPath(path));
        }

        public long BlockSize
        {
            get { return Block; }
        }

        public long AvailableBlocks
        {
            get { return drive.AvailableFreeSpace / Block; }
        }
    }
}
