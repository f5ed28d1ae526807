/*
 * Shows a web view whose address follows the bound HtmlViewModel. Binding a new context moves the
 * PropertyChanged subscription from the old view model to the new one and loads its Url. Later Url
 * changes reload the page, and CanShare changes toggle the navigation bar's right button. When
 * loading ends, the view model's LoadFinishedCommand runs.
 */
using System;
using System.ComponentModel;
using Mirolor.XForms.Views;
using PostOp.Core.Services;
using PostOp.Shared.ViewModels;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// A web page (agreement, privacy, article) at the view model's Url; the share button shows
    /// while the article can be shared.
    /// </summary>
    public partial class HtmlPage : BaseView
    {
        /// <summary>
        /// Held so its handler can be detached when the binding context changes.
        /// </summary>
        HtmlViewModel viewModel;

        public HtmlPage()
        {
            InitializeComponent();
            hybridWebView.LoadFinished += LoadFinished;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            NavigationBar.RightButtonLayout.IsVisible = viewModel != null && viewModel.CanShare;
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // Detaching first stops a replaced view model from still driving this page.
            if (viewModel != null)
                viewModel.PropertyChanged -= ContextPropertyChanged;
            viewModel = BindingContext as HtmlViewModel;
            if (viewModel != null)
            {
                viewModel.PropertyChanged += ContextPropertyChanged;
                ShowUrl();
            }
        }

        void ContextPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Url")
                ShowUrl();
            if (e.PropertyName == "CanShare")
                NavigationBar.RightButtonLayout.IsVisible = viewModel.CanShare;
        }

        /// <summary>
        /// A relative url is resolved against the web service, as the routed web page does.
        /// </summary>
        void ShowUrl()
        {
            var url = viewModel.Url;
            // A null or empty Url leaves the current page loaded.
            if (string.IsNullOrEmpty(url))
                return;
            if (!url.ToLower().StartsWith("http://") && !url.ToLower().StartsWith("https://"))
            {
                if (!url.StartsWith("/"))
                    url = "/" + url;
                url = BaseWebService.BaseUrl + url;
            }
            hybridWebView.Source = url;
        }

        void LoadFinished(object sender, EventArgs e)
        {
            if (viewModel != null)
                viewModel.LoadFinishedCommand.Execute(null);
        }
    }
}
