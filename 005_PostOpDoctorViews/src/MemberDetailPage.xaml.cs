using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// One doctor of the team, and what the team's manager may do with the doctor.
    /// </summary>
    public partial class MemberDetailPage : BaseView
    {
        public MemberDetailPage()
        {
            InitializeComponent();
        }
    }
}
