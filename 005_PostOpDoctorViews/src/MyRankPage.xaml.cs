using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 我的排名: the doctor's treating totals and ranks, shared as a screenshot.
    /// </summary>
    public partial class MyRankPage : BaseView
    {
        public MyRankPage()
        {
            InitializeComponent();
        }
    }
}
