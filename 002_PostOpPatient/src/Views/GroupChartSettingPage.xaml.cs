/*
 * Forwards each switch on the page to the bound view model's matching command with a null
 * parameter, so the new switch value is not passed.
 */
using PostOp.Shared.ViewModels.Patient;
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views {
	public partial class GroupChartSettingPage : BaseView
	{
		public GroupChartSettingPage ()
		{
			EnableFirstLoadingAnimation = false;
			InitializeComponent ();
			// Attached after InitializeComponent, because the named switches exist only once it
			// has run.
			DisplayTrueName.Toggled += DisplayTrueName_Toggled;
			Disturb.Toggled += Disturb_Toggled;
		}


		void DisplayTrueName_Toggled(object sender, ToggledEventArgs e)
		{
			
			var vm = BindingContext as GroupChatSettingViewModel;
			// Toggles are ignored when the binding context is not a GroupChatSettingViewModel.
			if (vm != null){
				vm.DisplayTrueNameCommand.Execute (null);
			}
		}

		void Disturb_Toggled(object sender, ToggledEventArgs e)
		{
			var vm = BindingContext as GroupChatSettingViewModel;
			if (vm != null){
				vm.DisturbSwitchCommand.Execute (null);
			}
		}

	}
}
