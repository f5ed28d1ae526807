using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 收治周报: this or last week's new cases by status, adding a patient's data, the ranking.
    /// </summary>
    public partial class WeeklyReportPage : BaseView
    {
        public WeeklyReportPage()
        {
            InitializeComponent();
        }
    }
}
