// Stand-in for the Android host: the context. StartActivity creates the activity the intent
// names and runs its OnCreate on the main looper. System services are made once per name.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string LayoutInflaterService = "layout_inflater";
        public const string InputMethodService = "input_method";
        public const string AudioService = "audio";
        public const string VibratorService = "vibrator";
        public const string NotificationService = "notification";
        public const string WindowService = "window";
        public const string TelephonyService = "phone";
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";

        static readonly Dictionary<string, Func<Context, Java.Lang.Object>> serviceFactories = new Dictionary<string, Func<Context, Java.Lang.Object>>
        {
            { ActivityService, c => new Android.App.ActivityManager() },
            { LayoutInflaterService, c => Android.Views.LayoutInflater.From(c) },
            { InputMethodService, c => new Android.Views.InputMethods.InputMethodManager() },
            { AudioService, c => new Android.Media.AudioManager() },
            { VibratorService, c => new Android.OS.Vibrator() },
            { NotificationService, c => notificationManager },
            { WindowService, c => new Android.Views.WindowManager(c.Resources.DisplayMetrics) },
            { LocationService, c => Android.Locations.LocationManager.Shared },
        };

        static readonly Res.Resources resources = new Res.Resources();
        static readonly ContentResolver contentResolver = new ContentResolver();
        static readonly Android.App.NotificationManager notificationManager = new Android.App.NotificationManager();

        public Context()
        {
        }

        public virtual Res.Resources Resources
        {
            get { return resources; }
        }

        public virtual ContentResolver ContentResolver
        {
            get { return contentResolver; }
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.Application.Context; }
        }

        public virtual string PackageName
        {
            get { return "com.mirolor.postop"; }
        }

        public virtual Java.IO.File CacheDir
        {
            get
            {
                var dir = new Java.IO.File(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "postop-cache"));
                dir.Mkdirs();
                return dir;
            }
        }

        public virtual Java.IO.File FilesDir
        {
            get
            {
                var dir = new Java.IO.File(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "postop-files"));
                dir.Mkdirs();
                return dir;
            }
        }

        public virtual Android.Content.PM.PackageManager PackageManager
        {
            get { return Android.Content.PM.PackageManager.Shared; }
        }

        /// <summary>
        /// TelephonyService, ConnectivityService and any other name without a factory give null in
        /// this stub, while Android returns the manager for each of its services.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            Func<Context, Java.Lang.Object> factory;
            return serviceFactories.TryGetValue(name, out factory) ? factory(this) : null;
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        public virtual void StartActivity(Intent intent)
        {
            // An intent without an activity type is only written to the console in this stub.
            // Android starts an activity that matches the intent, or throws
            // ActivityNotFoundException when none does.
            if (intent.ActivityType == null)
            {
                System.Console.WriteLine("[host] start " + intent.Action + " " + intent.Data);
                return;
            }
            var activity = (Android.App.Activity)Activator.CreateInstance(intent.ActivityType, true);
            activity.Intent = intent;
            new Handler(Looper.MainLooper).Post(() => activity.Create(null));
        }

        public virtual void SendBroadcast(Intent intent)
        {
            new Handler(Looper.MainLooper).Post(() => BroadcastReceiver.Deliver(this, intent));
        }
    }
}
