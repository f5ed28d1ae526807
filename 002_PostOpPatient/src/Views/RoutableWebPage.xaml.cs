/*
 * Works like the IM web page without the message callback: script callbacks forward to a
 * RoutableWebViewModel, and its Url and ResponseData changes drive the web view. Relative URLs are
 * resolved against the web service base address.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Mirolor.XCore.Mvvm;
using PostOp.Core.Services;
using System.ComponentModel;
using Mirolor.XCore;

namespace PostOp.Patient.Views
{
	public partial class RoutableWebPage : Mirolor.XForms.Views.BaseView
	{
		public RoutableWebPage() : base()
		{
			InitializeComponent();
			Init();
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

		}
		RoutableWebViewModel viewModel;
		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();
			viewModel = BindingContext as RoutableWebViewModel;
			if (viewModel != null) {
				// Unsubscribing first prevents a doubled handler when the same view model is bound
				// again.
				viewModel.PropertyChanged -= ContextPropertyChanged;
				viewModel.PropertyChanged += ContextPropertyChanged;
			}
		}

		protected virtual void ContextPropertyChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "Url" && !string.IsNullOrEmpty(viewModel.Url)) {
				var url = viewModel.Url;
				if (!url.ToLower ().StartsWith ("http://") && !url.ToLower ().StartsWith ("https://")) {
					if (!url.StartsWith ("/")) {
						url = "/" + url;
					}
					url = BaseWebService.BaseUrl + url;
				}
				hybridWebView.Source = url;
			}
			if (e.PropertyName == "ResponseData" && viewModel.ResponseData != null) {
				hybridWebView.CallJsFunction ("ResponseData", viewModel.ResponseData);
			}
		}

		void LoadFinished (object sender, EventArgs e)
		{
			// Expects a view model to be bound by the time the page finishes loading.
			viewModel.FinishedCommand.Execute(null);
		}
	}
}
