// Stand-in for the Android host: contexts, intents and activities. StartActivity creates the
// activity the intent names and runs its OnCreate on the main looper.
using System;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public virtual void StartActivity(Intent intent)
        {
            var activity = (Android.App.Activity)Activator.CreateInstance(intent.ActivityType, true);
            activity.Intent = intent;
            new Handler(Looper.MainLooper).Post(() => activity.Create(null));
        }
    }

    public class Intent : Java.Lang.Object
    {
        public Intent(Context context, Type type)
        {
            ActivityType = type;
        }

        public Type ActivityType { get; private set; }
    }
}

namespace Android.App
{
    public class Activity : Android.Content.Context
    {
        /// <summary>
        /// The activity whose OnCreate ran last: the one on top.
        /// </summary>
        public static Activity Current { get; private set; }

        public Android.Content.Intent Intent { get; set; }

        public bool IsFinishing { get; private set; }

        internal void Create(Bundle savedInstanceState)
        {
            Current = this;
            OnCreate(savedInstanceState);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void Finish()
        {
            IsFinishing = true;
        }
    }
}
