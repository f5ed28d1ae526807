// Stand-in for the Android host: java.io.File, a path on this machine's file system.
using System.IO;

namespace Java.IO
{
    /// <summary>
    /// File wraps a path string and answers through System.IO, so relative paths resolve against
    /// the process's working directory. Delete on a non-empty directory throws IOException from
    /// Directory.Delete, while Java's delete returns false.
    /// </summary>
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public File(File parent, string child) : this(System.IO.Path.Combine(parent.path, child))
        {
        }

        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child))
        {
        }

        public string Path
        {
            get { return path; }
        }

        public string AbsolutePath
        {
            get { return System.IO.Path.GetFullPath(path); }
        }

        public File AbsoluteFile
        {
            get { return new File(AbsolutePath); }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(path.TrimEnd('/')); }
        }

        public string Parent
        {
            get { return System.IO.Path.GetDirectoryName(AbsolutePath.TrimEnd('/')); }
        }

        public File ParentFile
        {
            get { return Parent == null ? null : new File(Parent); }
        }

        public bool IsDirectory
        {
            get { return Directory.Exists(path); }
        }

        public bool IsFile
        {
            get { return System.IO.File.Exists(path); }
        }

        public bool Exists()
        {
            return System.IO.File.Exists(path) || Directory.Exists(path);
        }

        public bool Mkdirs()
        {
            if (Directory.Exists(path)) return false;
            Directory.CreateDirectory(path);
            return true;
        }

        public bool Delete()
        {
            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
                return true;
            }
            if (Directory.Exists(path))
            {
                Directory.Delete(path);
                return true;
            }
            return false;
        }

        public long Length()
        {
            return System.IO.File.Exists(path) ? new FileInfo(path).Length : 0;
        }

        public override string ToString()
        {
            return path;
        }
    }
}
