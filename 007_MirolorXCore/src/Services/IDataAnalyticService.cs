/*
 * Declares an analytics sink keyed by an app key and channel. Page views are bracketed by Begin
 * and End calls, and events are logged with or without string attributes.
 */
using System.Collections.Generic;

namespace Mirolor.XCore.Services
{
    public interface IDataAnalyticService
    {
        void StartWithAppKey(string appkey, string channel);

        void SetDebugOn(bool yes);

        void BeginLogPageView(string pageName);

        void EndLogPageView(string pageName);

        void OnEvent(string eventId);

        void OnEvent(string eventId, Dictionary<string, string> attributes);
    }
}
