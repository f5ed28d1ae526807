using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 所在省份: a tapped province opens its cities.
    /// </summary>
    public partial class ProvinceSelectPage : BaseView
    {
        public ProvinceSelectPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
