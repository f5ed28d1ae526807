// Stand-in for Xamarin.Insights, a crash and analytics reporting service: plain. Initialize keeps
// the key it is given; a report is written to the standard error stream instead of being sent.
using System;

namespace Xamarin
{
    public static class Insights
    {
        public enum Severity
        {
            Warning,
            Error,
            Critical,
        }

        public static string ApiKey { get; private set; }

        public static void Initialize(string apiKey, Android.Content.Context appContext, bool blockOnStartupCrashes = true)
        {
            ApiKey = apiKey;
        }

        public static void Report(Exception exception, Severity warningLevel = Severity.Error)
        {
            Console.Error.WriteLine("Insights " + warningLevel + ": " + exception);
        }
    }
}
