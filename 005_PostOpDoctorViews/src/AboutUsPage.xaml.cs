using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 关于我们: the version, the update check, agreements, contact and feedback.
    /// </summary>
    public partial class AboutUsPage : BaseView
    {
        public AboutUsPage()
        {
            this.EnableFirstLoadingAnimation = false;
            InitializeComponent();
            // The upgrade section is shown only on Android.
            layout_upgrade.IsVisible = (Device.OS == TargetPlatform.Android);
        }
    }
}
