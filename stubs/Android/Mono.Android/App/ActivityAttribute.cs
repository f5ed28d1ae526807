// Stand-in for the Android host: marks a class as an activity of the app (the manifest entry).
using System;
using Android.Content.PM;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Theme { get; set; }

        public string Label { get; set; }

        public string Icon { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The activity the launcher starts.
        /// </summary>
        public bool MainLauncher { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }
}
