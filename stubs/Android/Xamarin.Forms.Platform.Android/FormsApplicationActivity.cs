// Stand-in for Xamarin.Forms' Android platform: the activity that hosts a Forms application.
// LoadApplication makes the app the current Application; its MainPage is what the host shows.
using System;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsApplicationActivity : global::Android.App.Activity
    {
        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            if (application == null)
                throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.Current = application;
        }

        /// <summary>
        /// The back button goes to the Forms pages first (a navigation page pops); the activity
        /// finishes only when they leave it unhandled.
        /// </summary>
        public override void OnBackPressed()
        {
            var page = Xamarin.Forms.Application.Current == null ? null : Xamarin.Forms.Application.Current.MainPage;
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
