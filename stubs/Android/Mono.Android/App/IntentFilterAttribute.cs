// Stand-in for the Android host: an intent filter of an activity (the manifest entry).
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; private set; }

        public string[] Categories { get; set; }

        public string DataScheme { get; set; }
    }
}
