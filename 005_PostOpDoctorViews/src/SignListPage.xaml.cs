using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 签到记录: the check-in list, a tab of the work log and the content of the check-in page.
    /// </summary>
    public partial class SignListPage : ExtContentView
    {
        public SignListPage()
        {
            InitializeComponent();
        }
    }
}
