using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The first diagnoses a case's plan can be made from.
    /// </summary>
    public partial class SelectFollowupFirstDiagnosisPage : BaseView
    {
        public SelectFollowupFirstDiagnosisPage()
        {
            InitializeComponent();
        }
    }
}
