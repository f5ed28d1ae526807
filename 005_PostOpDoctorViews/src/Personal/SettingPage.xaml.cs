using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views.Personal
{
    /// <summary>
    /// 设置: change password, chat settings and about us.
    /// </summary>
    public partial class SettingPage : BaseView
    {
        public SettingPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
