// Stand-in for the JPush Android binding (CN.Jpush.Android): a push service. Its push server is the
// server replacement's (POSTOP_SERVER when the alias is set, stubs/PostOpServer Endpoints/Push.cs): once an alias is set,
// the pushes held there for it are pulled every second, and each is sent as the broadcast JPush
// sends (NOTIFICATION_RECEIVED, its {c, mt, u} in the EXTRA extra). The other calls are kept
// (debug mode, stopped, tags) and an alias or tag set is answered at once with success (0).
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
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

        static readonly HttpClient http = new HttpClient();
        static Timer pull;
        // The push server of the alias: the one the app used when it set the alias.
        static string server;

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
            server = Environment.GetEnvironmentVariable("POSTOP_SERVER");
            pull = pull ?? new Timer(_ => Pull(context), null, 1000, 1000);
            if (callback != null) callback.GotResult(0, alias, Tags);
        }

        static void Pull(Context context)
        {
            if (string.IsNullOrEmpty(server) || string.IsNullOrEmpty(Alias) || IsPushStopped)
                return;
            try
            {
                var text = http.GetStringAsync(server + "/push/pull?alias=" + Uri.EscapeDataString(Alias)).Result;
                foreach (var push in JsonSerializer.Deserialize<List<JsonElement>>(text))
                    context.SendBroadcast(new Intent(ActionNotificationReceived).PutExtra(ExtraExtra, push.GetRawText()));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[jpush] pull: " + e.Message);
            }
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
