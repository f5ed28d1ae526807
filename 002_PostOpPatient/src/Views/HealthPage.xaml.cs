using Mirolor.XForms.Views;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The health tab: the recovery ring of the case shown, its to-dos of the coming week and the
    /// way into its recovery page; with no case, the way to start a plan.
    /// </summary>
    public partial class HealthPage : BaseView
    {
        public HealthPage()
        {
            InitializeComponent();
            NavigationBar.TitleColor = AppColors.PatientMainColor;
        }
    }
}
