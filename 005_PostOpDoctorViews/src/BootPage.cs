/*
 * Sets up the boot screen's web view: the slider content loads again each time the page appears,
 * and when a load finishes the view's current width and height go to the content's onLoadFinished
 * script.
 */
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's boot screen: the slider page with the sign-in and register buttons.
    /// </summary>
    public partial class BootPage : BaseView
    {
        public BootPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            // A transparent separator hides the line under the navigation bar.
            this.NavigationBar.SeparatorView = new ExtSeparator { Color = Color.Transparent };
            // The handler is added once in the constructor, while OnAppearing may load the content
            // many times, so it runs after every load with the view's size at that moment.
            hybridWebView.LoadFinished += (s, e) =>
            {
                hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width, hybridWebView.Height);
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            hybridWebView.LoadFromContent("Html/slider/leader.html");
        }
    }
}
