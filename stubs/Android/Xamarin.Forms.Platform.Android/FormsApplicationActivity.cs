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
            // A modal page takes the back button first, and closes when it does not handle it.
            var modal = page == null ? null : System.Linq.Enumerable.LastOrDefault(page.Navigation.ModalStack);
            if (modal != null)
            {
                if (!modal.SendBackButtonPressed())
                    page.Navigation.PopModalAsync();
                return;
            }
            if (page != null && page.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
