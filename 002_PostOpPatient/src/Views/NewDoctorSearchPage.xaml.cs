using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    /// <summary>
    /// Searches doctors by a key word.
    /// </summary>
    public partial class NewDoctorSearchPage : BaseView
    {
        public NewDoctorSearchPage()
        {
            InitializeComponent();
        }
    }
}
