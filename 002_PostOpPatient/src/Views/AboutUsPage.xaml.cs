/*
 * Code-behind for the About Us page, which turns off the first-load animation and shows the
 * upgrade section only on Android.
 */
using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Mirolor.XForms.Services;

namespace PostOp.Patient.Views
{
    public partial class AboutUsPage : BaseView
    {
        private IMaskService maskService;
        private Mirolor.XForms.Controls.PickerView dialogView;
        private float offY = 464;


        public AboutUsPage()
        {
            this.EnableFirstLoadingAnimation = false;
            InitializeComponent();
            layout_upgrade.IsVisible = (Device.OS == TargetPlatform.Android);
        }
    }
}
