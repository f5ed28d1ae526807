/*
 * Page whose constructor only loads its XAML layout.
 */
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
	public partial class TemplateListPage : Mirolor.XForms.Views.BaseView
    {
        public TemplateListPage()
		{
			InitializeComponent ();
		}
    }
}
