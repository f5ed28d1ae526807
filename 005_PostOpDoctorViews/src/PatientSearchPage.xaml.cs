/*
 * Code-behind for a XAML page: it builds the components, then turns EnableFirstLoadingAnimation
 * off.
 */
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class PatientSearchPage : BaseView
    {
        public PatientSearchPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
