// Stand-in for the Android host: android.net.Uri, a parsed URI string.
namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new StringUri("file://" + file.AbsolutePath);
        }

        public abstract string Scheme { get; }

        public abstract string Path { get; }

        sealed class StringUri : Uri
        {
            readonly string value;

            public StringUri(string value)
            {
                this.value = value;
            }

            public override string Scheme
            {
                get
                {
                    var i = value.IndexOf(':');
                    return i < 0 ? null : value.Substring(0, i);
                }
            }

            public override string Path
            {
                get
                {
                    System.Uri uri;
                    // AbsolutePath keeps percent escapes such as %20, where Android's getPath
                    // decodes them.
                    return System.Uri.TryCreate(value, System.UriKind.Absolute, out uri) ? uri.AbsolutePath : value;
                }
            }

            public override string ToString()
            {
                return value;
            }
        }
    }
}
