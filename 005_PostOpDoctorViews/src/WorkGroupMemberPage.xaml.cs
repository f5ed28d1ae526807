using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The members of a team's chat group: its doctors, then its patients.
    /// </summary>
    public partial class WorkGroupMemberPage : BaseView
    {
        public WorkGroupMemberPage()
        {
            InitializeComponent();
        }
    }
}
