/*
 * Plan list page whose code-behind only loads its XAML layout.
 */
using Xamarin.Forms;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Shared.Models;

namespace PostOp.Doctor.Views
{
	public partial class PlanListPage : BaseView
	{
		public PlanListPage ()
		{
			InitializeComponent ();
		}
	}
}
