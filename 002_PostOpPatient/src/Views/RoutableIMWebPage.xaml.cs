/*
 * Shows a hybrid web page that talks to a RoutableIMWebViewModel in both directions. Named
 * callbacks let page script run the view model's commands. Url and ResponseData changes on the
 * view model load a new page or call the script function ResponseData. Callbacks that fire before
 * a matching binding context is set do nothing.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XCore.IM;
using Newtonsoft.Json;
using System.ComponentModel;

namespace PostOp.Patient.Views
{
	public partial class RoutableIMWebPage : Mirolor.XForms.Views.BaseView
	{
		public RoutableIMWebPage() : base()
		{
			InitializeComponent ();
			Init ();
		}

		protected virtual void Init() {
			NavigationPage.SetHasNavigationBar (this, false);
			hybridWebView.LoadFinished += LoadFinished;

			if (Device.OS == TargetPlatform.iOS) {
				header.IsVisible = true;
			} else {
				header.IsVisible = false;
			}
			hybridWebView.RegisterCallback("LoadFinishedCommand", (string s) => {
				if (viewModel!= null) {
					viewModel.LoadFinishedCommand.Execute(s);
				}
			});
			hybridWebView.RegisterCallback("RequestDataCommand", (string s) => {
				if (viewModel!= null) {
					viewModel.RequestDataCommand.Execute(s);
				}
			});

			hybridWebView.RegisterCallback("IMMessageCommand", (string s) => {
				if (viewModel!= null) {
					// The script sends the message as JSON; it is turned into an
					// IMApplicationMessage and converted by ToSend before the command runs.
					var message = JsonConvert.DeserializeObject<IMApplicationMessage>(s.ToString());
					viewModel.IMMessageCommand.Execute(message.ToSend());
				}
			});

		}
		RoutableIMWebViewModel viewModel;
		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			viewModel = BindingContext as RoutableIMWebViewModel;
			if (viewModel != null) {
				// Removing before adding keeps a single subscription when the same view model is
				// bound again.
				viewModel.PropertyChanged -= ContextPropertyChanged;
				viewModel.PropertyChanged += ContextPropertyChanged;
			}
		}

		protected virtual void ContextPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "Url" && !string.IsNullOrEmpty(viewModel.Url)) {
				hybridWebView.Source = viewModel.Url;
			}
			if (e.PropertyName == "ResponseData" && viewModel.ResponseData != null) {
				hybridWebView.CallJsFunction ("ResponseData", viewModel.ResponseData);
			}
		}

		void LoadFinished (object sender, EventArgs e)
		{
			// Expects a RoutableIMWebViewModel to be bound by the time the page finishes loading.
			viewModel.FinishedCommand.Execute(null);
		}
	}
}
