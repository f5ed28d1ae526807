using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// Names and creates a work team.
    /// </summary>
    public partial class CreateTeamV2Page : BaseView
    {
        public CreateTeamV2Page()
        {
            InitializeComponent();
        }
    }
}
