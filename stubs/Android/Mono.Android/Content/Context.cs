// Stand-in for the Android host: the context. StartActivity creates the activity the intent
// names and runs its OnCreate on the main looper.
using System;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public Context()
        {
        }

        public virtual void StartActivity(Intent intent)
        {
            var activity = (Android.App.Activity)Activator.CreateInstance(intent.ActivityType, true);
            activity.Intent = intent;
            new Handler(Looper.MainLooper).Post(() => activity.Create(null));
        }
    }
}
