/*
 * Tapping the sign area plays a short press animation and then runs the bound SignViewModelV2's
 * SignCommand. When that view model raises SignSuccessHandler, a SignSuccessView is shown over the
 * page through the mask service. That view gets a close action that hides the mask again.
 */
using System;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Patient.Views
{
	public partial class SignPageV2  : BaseView
	{
		public SignPageV2 () : base()
		{
			InitializeComponent ();
			this.EnableFirstLoadingAnimation = false;

			signLayout.GestureRecognizers.Add (new TapGestureRecognizer() {
				Command = new Command(async () => {
					// Shrinks to 95% over 50 ms and back over 50 ms; the command runs only after
					// both animations finish.
					await signButtonImage.ScaleTo(0.95, 50u, Easing.CubicOut);
					await signButtonImage.ScaleTo(1, 50u, Easing.CubicIn);
					if (this.BindingContext != null && this.BindingContext is SignViewModelV2) {
						var sign = this.BindingContext as SignViewModelV2;
						sign.SignCommand.Execute(null);
					}
				})
			});

		}

		private IMaskService maskService;
		private IMaskService MaskService
		{
			get
			{
				// Resolved from the container on first use and cached afterwards.
				if (maskService == null)
				{
					maskService = Mirolor.XCore.ObjectContainer.Resolve<IMaskService>();
				}
				return maskService;
			}
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();

			if (this.BindingContext != null && this.BindingContext is SignViewModelV2)
			{
				var sign = this.BindingContext as SignViewModelV2;
				
				sign.SignSuccessHandler -= SignSuccessHandler;
				sign.SignSuccessHandler += SignSuccessHandler;
			}
		}

		void SignSuccessHandler (object sender, SignSuccessEventArgs e)
		{
			// Any failure while building or showing the success view is written to the console
			// instead of propagating.
			try
			{
				var vm = BindingContext as SignViewModelV2;
				var signSuccessV2 = new SignSuccessView(e.DXWToday, e.DXWTomorrow, vm.ShareCommand, new Command(() => {
					MaskService.Hide();
				}));

				MaskService.Show(signSuccessV2, this);
			}
			catch(Exception ex)
			{
				Console.WriteLine("SignPageV2 Exception: " + ex.Message);
			}
		}
	}
}
