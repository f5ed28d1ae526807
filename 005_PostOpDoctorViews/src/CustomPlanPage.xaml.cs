using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// A case's plan made to measure: the operation date, main diagnosis and treatment, then the
    /// recommended templates, the doctor's own, or the follow-up templates.
    /// </summary>
    public partial class CustomPlanPage : BaseView
    {
        public CustomPlanPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }
    }
}
