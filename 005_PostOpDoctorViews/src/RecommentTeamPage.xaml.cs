using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// Teams to join: the invitations and the other teams, or a team of one's own.
    /// </summary>
    public partial class RecommentTeamPage : BaseView
    {
        public RecommentTeamPage()
        {
            InitializeComponent();
        }
    }
}
