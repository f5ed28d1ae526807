using Mirolor.XForms.Views;

namespace PostOp.Doctor.Droid.Views
{
    /// <summary>
    /// 签到记录 on a page of its own (from the work-log menu): the work log's check-in list.
    /// </summary>
    public partial class SignListPage : BaseView
    {
        public SignListPage()
        {
            InitializeComponent();
        }
    }
}
