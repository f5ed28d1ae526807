using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The 定心丸明细 tab of the reassurance log: every point gained, page by page.
    /// </summary>
    public partial class ReassuranceListDetailPage : ExtContentView
    {
        public ReassuranceListDetailPage()
        {
            InitializeComponent();
        }
    }
}
