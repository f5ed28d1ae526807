using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The departments of one section; a tapped one is the doctor's department.
    /// </summary>
    public partial class DepartmentSelectPage : BaseView
    {
        public DepartmentSelectPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
        }
    }
}
