using System;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The template web page: it is given the template's JSON and content once loaded, and its
    /// commands (back, rendercomplete, submit) go to the view model's FinishedCommand.
    /// </summary>
    public partial class TemplateHtmlPage : BaseView
    {
        public TemplateHtmlPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            hybridWebView.RegisterCallback("FinishedCommand", data =>
            {
                var viewModel = BindingContext as TemplateHtmlViewModel;
                if (viewModel != null)
                    viewModel.FinishedCommand.Execute(data);
            });
            hybridWebView.LoadFinished += LoadFinished;
        }

        bool loaded;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The web view's renderer takes the request once it exists: on the first appearance.
            if (!loaded)
                hybridWebView.LoadFromContent("Html/template/template.html");
            loaded = true;
        }

        void LoadFinished(object sender, EventArgs e)
        {
            var viewModel = BindingContext as TemplateHtmlViewModel;
            if (viewModel != null)
                hybridWebView.CallJsFunction("LoadData", viewModel.TemplateJson, viewModel.ContentString);
        }
    }
}
