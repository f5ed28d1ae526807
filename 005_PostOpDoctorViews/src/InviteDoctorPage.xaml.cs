using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// Doctors to invite into the team, and the other ways to invite one.
    /// </summary>
    public partial class InviteDoctorPage : BaseView
    {
        public InviteDoctorPage()
        {
            InitializeComponent();
        }
    }
}
