using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// Invites a doctor into the team by name and mobile number.
    /// </summary>
    public partial class CreateMemberPage : BaseView
    {
        public CreateMemberPage()
        {
            InitializeComponent();
        }
    }
}
