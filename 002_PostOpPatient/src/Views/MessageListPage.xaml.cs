/*
 * Code-behind for the message list page; it only loads its XAML layout.
 */
using PostOp.Core;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    public partial class MessageListPage : BaseView
    {
        public MessageListPage()
        {
            InitializeComponent();
        }
    }
}
