using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 我的锦旗: the pennants patients sent the doctor.
    /// </summary>
    public partial class PennantsListPage : BaseView
    {
        public PennantsListPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
