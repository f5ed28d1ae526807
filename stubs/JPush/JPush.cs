// Stand-in for the JPush Android binding (CN.Jpush.Android): a push service. There is no push
// server here: the calls are kept (debug mode, stopped, tags, alias) and an alias or tag set is
// answered at once with success (0).
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace CN.Jpush.Android.Api
{
    public interface ITagAliasCallback : IJavaObject
    {
        void GotResult(int p0, string p1, ICollection<string> p2);
    }

    public static class JPushInterface
    {
        public const string ExtraExtra = "cn.jpush.android.EXTRA";
        public const string ExtraContentType = "cn.jpush.android.CONTENT_TYPE";
        public const string ExtraAlert = "cn.jpush.android.ALERT";
        public const string ExtraNotificationTitle = "cn.jpush.android.NOTIFICATION_CONTENT_TITLE";
        public const string ActionNotificationReceived = "cn.jpush.android.intent.NOTIFICATION_RECEIVED";

        public static bool DebugMode { get; private set; }

        public static bool IsInited { get; private set; }

        public static bool IsPushStopped { get; private set; }

        public static bool IsResumed { get; private set; }

        public static string Alias { get; private set; }

        public static ICollection<string> Tags { get; private set; }

        public static void SetDebugMode(bool debug)
        {
            DebugMode = debug;
        }

        public static void Init(Context context)
        {
            IsInited = true;
        }

        public static void StopPush(Context context)
        {
            IsPushStopped = true;
        }

        public static void ResumePush(Context context)
        {
            IsPushStopped = false;
        }

        public static void SetTags(Context context, ICollection<string> tags, ITagAliasCallback callback)
        {
            Tags = tags;
            if (callback != null) callback.GotResult(0, Alias, tags);
        }

        public static void SetAlias(Context context, string alias, ITagAliasCallback callback)
        {
            Alias = alias;
            if (callback != null) callback.GotResult(0, alias, Tags);
        }

        public static void OnResume(Context context)
        {
            IsResumed = true;
        }

        public static void OnPause(Context context)
        {
            IsResumed = false;
        }
    }
}

namespace CN.Jpush.Android.Service
{
    /// <summary>
    /// JPush's notification receiver; a notification the host delivers reaches OnReceive.
    /// </summary>
    public class PushReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
        }
    }
}
