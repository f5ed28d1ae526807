/*
 * Implements the analytics service on Baidu Mobstat's StatService. StartWithAppKey sets the key
 * and channel, a session timeout, a sender delay and a once-a-day send strategy. Page begin and
 * end calls map to OnPageStart and OnPageEnd with the application context, and both OnEvent
 * overloads discard their input.
 */
using Com.Baidu.Mobstat;
using Android.Util;
using Android.App;
using System.Collections.Generic;

namespace Mirolor.XForms.Droid.Services
{
    public class DataAnalyticService : Mirolor.XCore.Services.IDataAnalyticService
    {
        public DataAnalyticService()
        {
        }

        /// <summary>
        /// Everything is configured in one call; the timeout, delay and strategy values are fixed
        /// here and never come from the caller.
        /// </summary>
        public void StartWithAppKey(string appkey, string channel)
        {
            Log.Debug("DataAnalyticService", "channel = [" + channel + "] appKey = [" + appkey + "]");
            global::Com.Baidu.Mobstat.StatService.SetAppKey(appkey);
            global::Com.Baidu.Mobstat.StatService.SetAppChannel(Application.Context, channel, true);
            global::Com.Baidu.Mobstat.StatService.SetSessionTimeOut(30);
            global::Com.Baidu.Mobstat.StatService.SetOn(Application.Context, 1);
            global::Com.Baidu.Mobstat.StatService.SetLogSenderDelayed(10);
            global::Com.Baidu.Mobstat.StatService.SetSendLogStrategy(Application.Context, SendStrategyEnum.OnceADay, 1, false);
        }

        public void SetDebugOn(bool yes)
        {
            Log.Debug("DataAnalyticService", "debug = " + yes);
            global::Com.Baidu.Mobstat.StatService.SetDebugOn(yes);
        }

        public void BeginLogPageView(string pageName)
        {
            StatService.OnPageStart(Application.Context, pageName);
        }

        public void EndLogPageView(string pageName)
        {
            // Forwards pageName unchanged; nothing here checks that BeginLogPageView was called
            // with the same name.
            StatService.OnPageEnd(Application.Context, pageName);
        }

        public void OnEvent(string eventId)
        {
        }

        public void OnEvent(string eventId, Dictionary<string, string> attributes)
        {
        }
    }
}
