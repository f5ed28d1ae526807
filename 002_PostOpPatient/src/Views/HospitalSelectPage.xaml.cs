using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Picks a hospital of the city.
    /// </summary>
    public partial class HospitalSelectPage : BaseView
    {
        public HospitalSelectPage()
        {
            InitializeComponent();
        }
    }
}
