// Stand-in for Acr.UserDialogs (Android): Init keeps how to find the activity dialogs show over;
// ToNative gives the AndHUD mask of a dialog mask.
using System;
using Android.App;

namespace Acr.UserDialogs
{
    public static class UserDialogs
    {
        static Func<Activity> topActivity;

        public static Activity TopActivity
        {
            get { return topActivity == null ? null : topActivity(); }
        }

        public static void Init(Func<Activity> topActivityFunc)
        {
            topActivity = topActivityFunc;
        }

        public static void Init(Activity activity)
        {
            Init(() => activity);
        }

        /// <summary>
        /// This stub ignores app and reads Activity.Current, whereas the library registers
        /// lifecycle callbacks on app to track the top activity.
        /// </summary>
        public static void Init(Application app)
        {
            Init(() => Activity.Current);
        }
    }

    public static class Extensions
    {
        public static AndroidHUD.MaskType ToNative(this MaskType maskType)
        {
            switch (maskType)
            {
                case MaskType.Black:
                    return AndroidHUD.MaskType.Black;
                case MaskType.Clear:
                    return AndroidHUD.MaskType.Clear;
                case MaskType.Gradient:
                case MaskType.None:
                    return AndroidHUD.MaskType.None;
                default:
                    throw new ArgumentException("Invalid mask type");
            }
        }
    }
}
