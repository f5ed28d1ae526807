/*
 * Code-behind for a XAML page that loads its markup with EnableFirstLoadingAnimation turned off.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class MyRecoveryPlanPage : BaseView
    {
        public MyRecoveryPlanPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
