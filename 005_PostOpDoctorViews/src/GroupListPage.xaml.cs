/*
 * Page whose code only builds its XAML-defined components.
 */
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class GroupListPage : BaseView
    {
        public GroupListPage()
        {
            InitializeComponent();
        }
    }
}
