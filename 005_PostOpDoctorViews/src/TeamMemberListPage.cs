/*
 * Page whose content comes entirely from markup through InitializeComponent.
 */
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{		
	public partial class TeamMemberListPage : Mirolor.XForms.Views.BaseView
	{	
		public TeamMemberListPage ()
		{
			InitializeComponent ();
		}
	}
}
