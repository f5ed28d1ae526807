// Stand-in for the Android host: java.io.File.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
    }
}
