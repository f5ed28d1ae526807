/*
 * Shows a ReadingMaterialViewModel's JSON in a hybrid web view that loads a local slider HTML
 * page, and passes clicks in that page back to the view model. The web view is reloaded on each
 * appearance. When loading finishes, the page is sent its size and then the current JSON. Later
 * JSON changes are sent only after the first load has finished.
 */
using XLabs.Forms.Controls;
using PostOp.Core;
using PostOp.Shared.Patients;
using Mirolor.XCore;
using Mirolor.XPlatforms.Devices;
using Xamarin.Forms;
using Mirolor.XForms.Views;
using System;
using System.ComponentModel;

namespace PostOp.Patient.Views
{
    public partial class KnowledgePage : BaseView
    {
        private bool isLoaded = false;

        public KnowledgePage()
        {
            InitializeComponent();

            BindingContextChanged += ReadingMaterialPage_BindingContextChanged;

            hybridWebView.LoadFinished += View_LoadFinished;

            // Text passed from the page's OnDataClick callback goes to the bound view model's
            // ReceiveStringData command.
            hybridWebView.RegisterCallback("OnDataClick", new Action<string>(t =>
                {

                    (BindingContext as ReadingMaterialViewModel).ReceiveStringData.Execute(t);

                }));

            var device = ObjectContainer.Resolve<IDeviceExtend>();

            // Sets the web view's height to 0.625 of the screen width, so a 360 dip wide screen
            // gives 225.
            StackHyb.HeightRequest = 0.625 * device.ScreenWidthDip;


            var label = new Label
            {
                TextColor = AppColors.PatientMainColor,
                FontSize = 20,
                XAlign = TextAlignment.Center,
            };

            label.SetBinding(Label.TextProperty, "Title");

            NavigationBar.TitleView = label;
        }

        private void View_LoadFinished(object sender, EventArgs e)
        {
            hybridWebView.CallJsFunction("onLoadFinished", hybridWebView.Width, hybridWebView.Height);


            isLoaded = true;

            // This sends any JSON that was set before loading finished, because the change handler
            // skips it while isLoaded is false.
            if (!string.IsNullOrWhiteSpace((BindingContext as ReadingMaterialViewModel).JsonString))
            {
                hybridWebView.CallJsFunction("LoadData", (BindingContext as ReadingMaterialViewModel).JsonString);
            }
        }

        /// <summary>
        /// Removing the handler before adding it keeps it from being attached twice to the same
        /// view model.
        /// </summary>
        private void ReadingMaterialPage_BindingContextChanged(object sender, EventArgs e)
        {
            (BindingContext as ReadingMaterialViewModel).PropertyChanged -= ReadingMaterialPage_PropertyChanged;
            (BindingContext as ReadingMaterialViewModel).PropertyChanged += ReadingMaterialPage_PropertyChanged;
        }

        void ReadingMaterialPage_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ReadingMaterialViewModel.JsonString) && isLoaded)
            {
                hybridWebView.CallJsFunction("LoadData", (BindingContext as ReadingMaterialViewModel).JsonString);
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            hybridWebView.LoadFromContent("Html/slider/slider.html");
        }
    }
}
