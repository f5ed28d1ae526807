/*
 * Shows a local HTML slider in a hybrid web view each time the page appears, with the navigation
 * bar separator made transparent. After each load, the view's size is passed to the page's script.
 */
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    public partial class BootPage : BaseView
    {
        public BootPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            this.NavigationBar.SeparatorView = new ExtSeparator { Color = Color.Transparent };
            // After each load, the page's onLoadFinished function receives the web view's current
            // width and height.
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

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
        }
    }

}
