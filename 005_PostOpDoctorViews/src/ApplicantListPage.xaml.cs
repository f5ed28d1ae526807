/*
 * Code-behind for the applicant list page; it only loads its XAML through InitializeComponent.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class ApplicantListPage : BaseView
    {
        public ApplicantListPage()
        {
            InitializeComponent();
        }
    }
}
