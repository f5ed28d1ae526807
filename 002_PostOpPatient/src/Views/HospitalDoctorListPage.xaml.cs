using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// The doctors of the hospital the patient picked.
    /// </summary>
    public partial class HospitalDoctorListPage : BaseView
    {
        public HospitalDoctorListPage()
        {
            InitializeComponent();
        }
    }
}
