using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.Personal
{
    /// <summary>
    /// 工作日志: the menu of the check-in list and the weekly report.
    /// </summary>
    public partial class WorkLogListPage : BaseView
    {
        public WorkLogListPage()
        {
            InitializeComponent();
        }
    }
}
