/*
 * Hosts a hybrid web view driven by a `RoutableWebViewModel`. The JS callbacks forward to
 * view-model commands or set the title. View-model changes load URLs, push response data to a JS
 * function and toggle the share button. Relative URLs are resolved against
 * `BaseWebService.BaseUrl`.
 */
using System;
using System.ComponentModel;
using PostOp.Core.Services;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XPlatforms.Devices;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace  PostOp.Doctor.Views
{
	public partial class RoutableWebPage : BaseView
	{        
		public RoutableWebPage ()
		{
		    EnableFirstLoadingAnimation = false;

			InitializeComponent ();
		    Init();
		}

	    protected override void OnAppearing()
	    {
	        base.OnAppearing();
            // Hides the right-hand button each time the page appears. It is shown again only when
            // `CanShare` changes to true.
            this.NavigationBar.RightButtonLayout.IsVisible = false;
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
            hybridWebView.RegisterCallback("ChangeTitleCommand", s => {
                if (viewModel != null)
                {
                    viewModel.Title = s.ToString();
                }
            });
		    hybridWebView.RegisterCallback("ShareCommand", s => {
		        if (viewModel != null)
		        {
		            viewModel.ShareCommand.Execute(s);
		        }
		    });
		}

        protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged ();
            // Caches the view model, because the callbacks and handlers read the field rather than
            // `BindingContext`.
            viewModel = this.BindingContext as RoutableWebViewModel;

            if (viewModel != null)
            {
                viewModel.PropertyChanged -= ContextPropertyChanged;
                viewModel.PropertyChanged += ContextPropertyChanged;
            }
        }

        protected virtual void ContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
            if (e.PropertyName == "CanShare")
            {
                this.NavigationBar.RightButtonLayout.IsVisible = viewModel.CanShare;
            }
            if (e.PropertyName == "Url" && ! string.IsNullOrEmpty (viewModel.Url)) {
			    var url = viewModel.Url;

                if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://"))
                {
                    if (!url.StartsWith("/"))
                    {
                        url = "/" + url;
                    }
                    url = BaseWebService.BaseUrl + url;
                }
			    hybridWebView.Source = url;
			}
			if (e.PropertyName == "ResponseData" && viewModel.ResponseData!=null) {
				hybridWebView.CallJsFunction("ResponseData", viewModel.ResponseData);
			}
		}

		void LoadFinished (object sender, EventArgs e)
		{
			// Needs a bound view model, because there is no null check here.
			viewModel.LoadFinishedCommand.Execute (null);
		}
		
		#region ViewModel
		private RoutableWebViewModel viewModel;
		#endregion
	}
}
