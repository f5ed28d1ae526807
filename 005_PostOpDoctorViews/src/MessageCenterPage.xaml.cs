using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's conversations, one per chat group; a conversation opens its chat.
    /// </summary>
    public partial class MessageCenterPage : BaseView
    {
        public MessageCenterPage()
        {
            InitializeComponent();
        }
    }
}
