using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The case's main diagnosis and operation, edited before its follow-up plan is made.
    /// </summary>
    public partial class SelectFollowupDiagnosisAndOperationPage : BaseView
    {
        public SelectFollowupDiagnosisAndOperationPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
