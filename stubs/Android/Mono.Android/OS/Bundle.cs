// Stand-in for the Android host: Android.OS.Bundle, a map of named values (saved state, intent
// extras); it keeps what is put in it.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle other)
        {
            if (other != null)
                PutAll(other);
        }

        public ICollection<string> KeySet()
        {
            return values.Keys;
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        /// <summary>
        /// Returns the stored .NET value, such as a boxed int or a string, where Xamarin.Android
        /// gives a Java.Lang.Object such as Java.Lang.Integer.
        /// </summary>
        public object Get(string key)
        {
            object value;
            return values.TryGetValue(key, out value) ? value : null;
        }

        internal void Put(string key, object value)
        {
            values[key] = value;
        }

        public void PutAll(Bundle other)
        {
            foreach (var pair in other.values)
                values[pair.Key] = pair.Value;
        }

        public void PutString(string key, string value)
        {
            Put(key, value);
        }

        public string GetString(string key)
        {
            return Get(key) as string;
        }

        public void PutInt(string key, int value)
        {
            Put(key, value);
        }

        public int GetInt(string key, int defaultValue = 0)
        {
            var value = Get(key);
            return value is int ? (int)value : defaultValue;
        }

        public void PutBoolean(string key, bool value)
        {
            Put(key, value);
        }

        public bool GetBoolean(string key, bool defaultValue = false)
        {
            var value = Get(key);
            return value is bool ? (bool)value : defaultValue;
        }

        public void PutStringArrayList(string key, IList<string> value)
        {
            Put(key, value == null ? null : new List<string>(value));
        }

        public IList<string> GetStringArrayList(string key)
        {
            return Get(key) as IList<string>;
        }
    }
}
