// Stand-in for the Android host: android.webkit. A web view keeps what it is asked to load and its
// settings; there is no browser engine here. MimeTypeMap knows the common extensions.
using System.Collections.Generic;
using Android.Content;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }

        public bool BuiltInZoomControls { get; set; }

        public bool DisplayZoomControls { get; set; }

        public bool DomStorageEnabled { get; set; }

        public bool UseWideViewPort { get; set; }

        public bool LoadWithOverviewMode { get; set; }

        public bool AllowFileAccess { get; set; }

        public string DefaultTextEncodingName { get; set; }
    }

    /// <summary>
    /// This WebView derives from ViewGroup here, while Android's WebView derives from
    /// AbsoluteLayout.
    /// </summary>
    public class WebView : Android.Views.ViewGroup
    {
        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public string LoadedData { get; private set; }

        public List<string> EvaluatedScripts { get; } = new List<string>();

        public void LoadUrl(string url)
        {
            Url = url;
        }

        public void LoadData(string data, string mimeType, string encoding)
        {
            LoadedData = data;
        }

        public void LoadDataWithBaseURL(string baseUrl, string data, string mimeType, string encoding, string historyUrl)
        {
            Url = baseUrl;
            LoadedData = data;
        }

        /// <summary>
        /// The callback is never called here. Android hands it the script's result.
        /// </summary>
        public void EvaluateJavascript(string script, IValueCallback resultCallback)
        {
            EvaluatedScripts.Add(script);
        }

        /// <summary>
        /// This does nothing here. Android exposes the object to the page's scripts under the given
        /// name.
        /// </summary>
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
        }
    }

    public interface IValueCallback : Android.Runtime.IJavaObject
    {
        void OnReceiveValue(Java.Lang.Object value);
    }

    public class MimeTypeMap : Java.Lang.Object
    {
        static readonly MimeTypeMap single = new MimeTypeMap();

        /// <summary>
        /// This map knows far fewer extensions than Android's. Other extensions give null here
        /// where Android may return a type.
        /// </summary>
        static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            { "jpg", "image/jpeg" }, { "jpeg", "image/jpeg" }, { "png", "image/png" }, { "gif", "image/gif" },
            { "bmp", "image/bmp" }, { "webp", "image/webp" }, { "mp3", "audio/mpeg" }, { "amr", "audio/amr" },
            { "wav", "audio/x-wav" }, { "mp4", "video/mp4" }, { "3gp", "video/3gpp" }, { "txt", "text/plain" },
            { "html", "text/html" }, { "htm", "text/html" }, { "pdf", "application/pdf" }, { "zip", "application/zip" },
            { "apk", "application/vnd.android.package-archive" }, { "doc", "application/msword" }, { "xls", "application/vnd.ms-excel" },
        };

        public static MimeTypeMap Singleton
        {
            get { return single; }
        }

        public string GetMimeTypeFromExtension(string extension)
        {
            string type;
            return extension != null && types.TryGetValue(extension.ToLowerInvariant(), out type) ? type : null;
        }

        public string GetExtensionFromMimeType(string mimeType)
        {
            foreach (var pair in types)
                if (pair.Value == mimeType) return pair.Key;
            return null;
        }

        public bool HasExtension(string extension)
        {
            return GetMimeTypeFromExtension(extension) != null;
        }

        public static string GetFileExtensionFromUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return string.Empty;
            var path = url.Split('?', '#')[0];
            var slash = path.LastIndexOf('/');
            var name = slash >= 0 ? path.Substring(slash + 1) : path;
            var dot = name.LastIndexOf('.');
            return dot >= 0 ? name.Substring(dot + 1) : string.Empty;
        }
    }
}
