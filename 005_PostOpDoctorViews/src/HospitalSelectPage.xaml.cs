using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 选择医院: the hospitals of a city; one not listed is added.
    /// </summary>
    public partial class HospitalSelectPage : BaseView
    {
        public HospitalSelectPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
