using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 所在县市: a tapped city opens its hospitals.
    /// </summary>
    public partial class CitySelectPage : BaseView
    {
        public CitySelectPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
