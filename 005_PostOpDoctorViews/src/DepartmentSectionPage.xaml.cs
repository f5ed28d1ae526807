using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 选择科室: the sections; a tapped one opens its departments.
    /// </summary>
    public partial class DepartmentSectionPage : BaseView
    {
        public DepartmentSectionPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
