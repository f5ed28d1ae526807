/*
 * Code-behind for a XAML page whose constructor does nothing but load its markup.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class DoctorECardPage : BaseView
    {
        public DoctorECardPage()
        {
            InitializeComponent();
        }
    }
}
