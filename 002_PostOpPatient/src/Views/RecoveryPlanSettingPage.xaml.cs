/*
 * Routes the back button through the view model's BackCommand and lets the view model show a
 * confirmation popup by calling BackCallback. The popup shares the page's binding context and is
 * shown through the resolved IMaskService.
 */
using Xamarin.Forms;

using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using Mirolor.XCore;
using Mirolor.XForms.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Patient.Views
{
	public partial class RecoveryPlanSettingPage : BaseView
	{
		/// <summary>
		/// Created once in the constructor and reused every time the callback fires.
		/// </summary>
		private BackConfirmPopUpView backPopupView;
		public RecoveryPlanSettingPage ()
		{
			this.EnableFirstLoadingAnimation = false;
			InitializeComponent ();
			NavigationBar.BackButtonClicked = () => {
				var backvm = this.BindingContext as RecoveryPlanSettingViewModel;
				if (backvm != null) {
					backvm.BackCommand.Execute (null);
				}
			};
			this.backPopupView = new BackConfirmPopUpView ();
		}



		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			// The popup follows the page's binding context, so its bindings reach the same view
			// model.
			this.backPopupView.BindingContext = this.BindingContext;
			var vm = this.BindingContext as RecoveryPlanSettingViewModel;
			if (vm != null) {
				vm.BackCallback = delegate {
					var service = ObjectContainer.Resolve<IMaskService> ();
					// The popup is shown over ParentView with a 0 value passed as the third
					// argument.
					service.Show (this.backPopupView, this.ParentView, 0f);
 				};
			}
		}




	}
}
