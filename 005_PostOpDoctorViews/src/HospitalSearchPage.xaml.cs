using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 搜索: hospitals of the region found by name; one not found is added.
    /// </summary>
    public partial class HospitalSearchPage : BaseView
    {
        public HospitalSearchPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
