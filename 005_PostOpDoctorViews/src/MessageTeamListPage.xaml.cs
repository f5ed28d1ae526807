using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's teams; a team opens its work chat.
    /// </summary>
    public partial class MessageTeamListPage : BaseView
    {
        public MessageTeamListPage()
        {
            InitializeComponent();
        }
    }
}
