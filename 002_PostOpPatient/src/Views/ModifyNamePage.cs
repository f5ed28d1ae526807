/*
 * A name-editing page built from its XAML, with the first-load animation turned off before
 * building.
 */
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    public partial class ModifyNamePage : BaseView
    {
		public ModifyNamePage()
		{
            EnableFirstLoadingAnimation = false;
			InitializeComponent();
		}
    }
}
