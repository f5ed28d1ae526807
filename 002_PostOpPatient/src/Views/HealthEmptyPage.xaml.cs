using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The health tab's page for a patient without a case: set up a recovery plan or see the
    /// plans made.
    /// </summary>
    public partial class HealthEmptyPage : BaseView
    {
        public HealthEmptyPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
