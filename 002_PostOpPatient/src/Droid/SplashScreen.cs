/*
 * Android launcher activity shown with the splash theme; it immediately starts MainActivity and
 * finishes itself, so Back from MainActivity does not return here.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PostOp.Patient.Droid;

namespace PostOp.Patient.Droid
{
    [Activity(Theme = "@style/Theme.Splash",
        MainLauncher = true,
        ConfigurationChanges=ConfigChanges.Orientation|ConfigChanges.ScreenSize)]
   public  class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Portrait is requested before base.OnCreate runs.
            this.RequestedOrientation = ScreenOrientation.Portrait;
            base.OnCreate(bundle);
            var intent = new Intent(this, typeof (MainActivity));
            StartActivity(intent);
            Finish();
        }
    }
}
