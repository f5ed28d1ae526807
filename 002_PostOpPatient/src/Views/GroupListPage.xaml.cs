/*
 * Code-behind for a XAML page; the constructor just loads the markup.
 */
using Mirolor.XForms.Views;

namespace PostOp.Patient.Views
{
    public partial class GroupListPage : BaseView
    {
        public GroupListPage()
        {
            InitializeComponent();
        }
    }
}
