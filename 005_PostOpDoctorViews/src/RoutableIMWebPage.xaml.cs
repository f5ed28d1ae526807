/*
 * Connects a hybrid web view to a `RoutableIMWebViewModel` in both directions. The JavaScript
 * callbacks registered in `Init` run view-model commands or set the title. Changes to the view
 * model's `Url` and `ResponseData` properties load a page or call a JS function. The view model is
 * cached in a field when the binding context changes, and callbacks that arrive before then are
 * dropped by the null checks.
 */
using System;
using System.ComponentModel;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;
using Mirolor.XPlatforms.Devices;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Newtonsoft.Json;

namespace  PostOp.Doctor.Views
{
	public partial class RoutableIMWebPage : BaseView
	{        
		public RoutableIMWebPage ()
		{
            InitializeComponent ();
		    // Runs after `InitializeComponent`, because `Init` uses `hybridWebView`.
		    Init();
		}

		protected virtual void Init() {
			NavigationPage.SetHasNavigationBar (this, false);

            hybridWebView.LoadFinished += LoadFinished;		    
		    hybridWebView.RegisterCallback("LoadFinishedCommand", s => {
		        if (viewModel != null)
		        {
		            viewModel.LoadFinishedCommand.Execute(s);
		        }
		    });
            hybridWebView.RegisterCallback("RequestDataCommand", s => {
                if (viewModel != null)
                {
                    viewModel.RequestDataCommand.Execute(s);
                }
            });
		    hybridWebView.RegisterCallback("IMMessageCommand", s => {
		        if (viewModel!=null)
		        {
		            var message = JsonConvert.DeserializeObject<IMApplicationMessage>(s.ToString());
                    // The raw payload, not the deserialized message, is what reaches the command.
                    viewModel.IMMessageCommand.Execute(s);
		        }
		    });
            hybridWebView.RegisterCallback("ChangeTitleCommand", s => {
                if (viewModel != null)
                {
                    viewModel.Title = s.ToString();
                }
            });
		}

        protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged ();
            viewModel = this.BindingContext as RoutableIMWebViewModel;

            if (viewModel != null)
            {
                viewModel.PropertyChanged -= ContextPropertyChanged;
                viewModel.PropertyChanged += ContextPropertyChanged;
            }
        }

        protected virtual void ContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A null or empty `Url` is ignored, so the current page stays loaded.
			if (e.PropertyName == "Url" && ! string.IsNullOrEmpty (viewModel.Url)) {
			    hybridWebView.Source = viewModel.Url;
			}
			if (e.PropertyName == "ResponseData" && viewModel.ResponseData!=null) {
				hybridWebView.CallJsFunction("ResponseData", viewModel.ResponseData);
			}
		}

		void LoadFinished (object sender, EventArgs e)
		{
			// Unlike the JS callbacks, this has no null check and passes null instead of a
			// payload. A load that finishes before a view model is bound would throw here.
			viewModel.LoadFinishedCommand.Execute (null);
		}
		
		#region ViewModel
		private RoutableIMWebViewModel viewModel;
		#endregion
	}
}
