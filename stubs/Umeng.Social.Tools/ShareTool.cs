// Stand-in for the Umeng share helper (Umeng.Social.Tools.ShareTool): shares a link, text and
// picture, or a screenshot, to the platforms it was set up with. There is no share SDK or network
// here: a share is written to the console and kept (LastShare), and the registered listener hears
// the start and then the result code the host sets (ResultCode, 200 = shared).
using System;
using Android.App;
using Com.Umeng.Socialize.Controller.Listener;

namespace Umeng.Social.Tools
{
    public static class ShareTool
    {
        static SocializeListeners.ISnsPostListener listener;

        public static string[] Platforms { get; private set; }

        public static string Url { get; private set; }

        public static string Title { get; private set; }

        /// <summary>
        /// The status the share reports (200 when shared; the host may set another).
        /// </summary>
        public static int ResultCode { get; set; } = 200;

        /// <summary>
        /// What was shared last: title, content, url, picture.
        /// </summary>
        public static string[] LastShare { get; private set; }

        public static void Init(Activity activity, string[] platforms, string url, string title)
        {
            Platforms = platforms;
            Url = url;
            Title = title;
        }

        public static void RegisterListener(SocializeListeners.ISnsPostListener postListener)
        {
            listener = postListener;
        }

        public static void Share(Activity activity, string title, string content, string url, string photoUrl, int resId)
        {
            Report(new[] { title, content, url, photoUrl });
        }

        public static void ShareShot(Activity activity, string title, string url, string content)
        {
            Report(new[] { title, content, url, null });
        }

        static void Report(string[] share)
        {
            LastShare = share;
            Console.WriteLine("[share] " + string.Join(" | ", share) + " -> " + string.Join(",", Platforms ?? new string[0]));
            var l = listener;
            if (l == null) return;
            l.OnStart();
            l.OnComplete(null, ResultCode, null);
        }
    }
}

namespace Umeng.Social.Common
{
    /// <summary>
    /// The helper's common namespace (its constants).
    /// </summary>
    public static class ShareConstants
    {
        public const int Success = 200;
    }
}
