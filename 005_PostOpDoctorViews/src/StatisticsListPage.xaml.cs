using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 收治记录: the daily treating counts, a tab of the work log.
    /// </summary>
    public partial class StatisticsListPage : ExtContentView
    {
        public StatisticsListPage()
        {
            InitializeComponent();
        }
    }
}
