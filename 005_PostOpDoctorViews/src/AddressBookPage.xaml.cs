using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The phone's contacts, to invite one into the team.
    /// </summary>
    public partial class AddressBookPage : BaseView
    {
        public AddressBookPage()
        {
            InitializeComponent();
        }
    }
}
