/*
 * Suggestion entry page that pads its iospadding element on iOS only and moves focus to the editor
 * each time the page appears.
 */
using Xamarin.Forms;
using PostOp.Shared;
using PostOp.Doctor.ViewCells;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
namespace PostOp.Doctor.Views.Personal
{
    public partial class SuggestionPage : BaseView
    {
        public SuggestionPage()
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
