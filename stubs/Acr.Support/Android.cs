// Stand-in for Acr.Support (Android): running on the main thread and the activity on top.
using System;
using Android.App;
using Android.OS;

namespace Acr.Support.Android
{
    public static class Extensions
    {
        /// <summary>
        /// Runs the action now when on the main looper, else posts it there.
        /// </summary>
        public static void RequestMainThread(Action action)
        {
            if (Looper.MyLooper() == Looper.MainLooper)
                action();
            else
                new Handler(Looper.MainLooper).Post(action);
        }
    }

    public static class ActivityLifecycleCallbacks
    {
        public static Activity CurrentTopActivity
        {
            get { return Activity.Current; }
        }
    }
}
