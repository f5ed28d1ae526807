// Stand-in for the Android host: an intent names the activity to start (or an action) and carries
// extras, which it keeps.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Bundle extras = new Bundle();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context context, Type type)
        {
            ActivityType = type;
        }

        public Type ActivityType { get; private set; }

        public string Action { get; set; }

        /// <summary>
        /// Setting Data leaves Type as it is in this stub, while Android's SetData clears any type
        /// set before.
        /// </summary>
        public Android.Net.Uri Data { get; set; }

        public string Type { get; set; }

        public ActivityFlags Flags { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Bundle Extras
        {
            get { return extras; }
        }

        public Intent PutExtras(Bundle bundle)
        {
            extras.PutAll(bundle);
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, long value)
        {
            extras.Put(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            extras.Put(name, value);
            return this;
        }

        public Intent PutStringArrayListExtra(string name, IList<string> value)
        {
            extras.PutStringArrayList(name, value);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras.GetString(name);
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras.GetInt(name, defaultValue);
        }

        public long GetLongExtra(string name, long defaultValue)
        {
            var value = extras.Get(name);
            return value is long ? (long)value : defaultValue;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras.GetBoolean(name, defaultValue);
        }

        public IList<string> GetStringArrayListExtra(string name)
        {
            return extras.GetStringArrayList(name);
        }

        public bool HasExtra(string name)
        {
            return extras.ContainsKey(name);
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 268435456,
        ClearTop = 67108864,
        SingleTop = 536870912,
    }
}
