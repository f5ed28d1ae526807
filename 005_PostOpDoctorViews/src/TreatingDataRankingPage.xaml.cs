using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 收治排名: a week's new cases beside the doctor's treating totals and their ranks.
    /// </summary>
    public partial class TreatingDataRankingPage : BaseView
    {
        public TreatingDataRankingPage()
        {
            InitializeComponent();
        }
    }
}
