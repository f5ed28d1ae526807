using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 添加医院: a hospital the doctor did not find, added to the region.
    /// </summary>
    public partial class HospitalPage : BaseView
    {
        public HospitalPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
