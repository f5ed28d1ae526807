using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 修改密码: the old password and the new one twice.
    /// </summary>
    public partial class ChangePasswordPage : BaseView
    {
        public ChangePasswordPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
