// Stand-in for the Android host: an intent names the activity to start.
using System;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";

        public Intent(Context context, Type type)
        {
            ActivityType = type;
        }

        public Type ActivityType { get; private set; }
    }
}
