/*
 * Provides one shared, lazily created instance through the Instance property, and exposes a static
 * string field.
 */
using Xamarin.Forms;
using Android.Util;
using Android.Content;
using Android.OS;
using Android.App;
using Newtonsoft.Json;

namespace Mirolor.XForms.Droid.Services
{
    internal class DroidPushMessage
    {
        private static DroidPushMessage instance;

        /// <summary>
        /// Private, so the Instance getter is the only way to obtain an object.
        /// </summary>
        private DroidPushMessage()
        {

        }

        public static DroidPushMessage Instance
        {
            get
            {
                // The first read creates the object, and every later read returns that same
                // object.
                if (instance == null)
                {
                    instance = new DroidPushMessage();
                }
                return instance;
            }
        }
        //重置别名广播消息string key
        public static string ReSetAlise = "ReSetAlise";

    }
}
