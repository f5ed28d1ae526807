using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Changes the signed-in patient's password: the old one, the new one twice.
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
