// Stand-in for the Baidu statistics SDK (Com.Baidu.Mobstat.StatService): a statistics service.
// Nothing is sent here: the settings are kept and each page start and end is recorded (PageLog).
using System.Collections.Generic;
using Android.Content;

namespace Com.Baidu.Mobstat
{
    public enum SendStrategyEnum
    {
        AppStart,
        OnceADay,
        SetTimeInterval,
    }

    public static class StatService
    {
        static readonly List<string> pageLog = new List<string>();

        public static string AppKey { get; private set; }

        public static string AppChannel { get; private set; }

        public static bool DebugOn { get; private set; }

        public static int SessionTimeOut { get; private set; }

        public static SendStrategyEnum SendStrategy { get; private set; }

        /// <summary>
        /// The page starts and ends recorded, as "start NAME" / "end NAME".
        /// </summary>
        public static IList<string> PageLog
        {
            get
            {
                lock (pageLog) return pageLog.ToArray();
            }
        }

        public static void SetAppKey(string appKey)
        {
            AppKey = appKey;
        }

        public static void SetAppChannel(Context context, string channel, bool saveChannelWithCode)
        {
            AppChannel = channel;
        }

        public static void SetSessionTimeOut(int seconds)
        {
            SessionTimeOut = seconds;
        }

        /// <summary>
        /// The exception-log switch is ignored here, while the Baidu SDK uses it to turn on crash
        /// logging.
        /// </summary>
        public static void SetOn(Context context, int exceptionLog)
        {
        }

        public static void SetLogSenderDelayed(int seconds)
        {
        }

        /// <summary>
        /// Only the strategy is kept: the interval and the Wi-Fi-only flag, which the Baidu SDK
        /// applies to sending, are ignored.
        /// </summary>
        public static void SetSendLogStrategy(Context context, SendStrategyEnum strategy, int timeInterval, bool onlyWifi)
        {
            SendStrategy = strategy;
        }

        public static void SetDebugOn(bool debugOn)
        {
            DebugOn = debugOn;
        }

        public static void OnPageStart(Context context, string pageName)
        {
            lock (pageLog) pageLog.Add("start " + pageName);
        }

        public static void OnPageEnd(Context context, string pageName)
        {
            lock (pageLog) pageLog.Add("end " + pageName);
        }
    }
}
