/*
 * Loads the page's XAML with the first-load animation turned off, a setting made before
 * InitializeComponent runs.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class ApplicantReceivingPage : BaseView
    {
        public ApplicantReceivingPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
