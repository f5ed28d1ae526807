using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The user's suggestion to the app's makers, as the doctor app's suggestion page.
    /// </summary>
    public partial class FeedBackPage : BaseView
    {
        public FeedBackPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            if (Device.OS == TargetPlatform.iOS)
            {
                iospadding.Padding = new Thickness(15, 10, 5, 5);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            editor.Focus();
        }
    }
}
