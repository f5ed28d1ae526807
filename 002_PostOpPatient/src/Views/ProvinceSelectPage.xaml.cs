using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Picks a province (of the region data) on the way to a hospital's doctors.
    /// </summary>
    public partial class ProvinceSelectPage : BaseView
    {
        public ProvinceSelectPage()
        {
            InitializeComponent();
        }
    }
}
