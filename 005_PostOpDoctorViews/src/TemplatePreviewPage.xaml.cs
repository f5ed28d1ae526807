/*
 * Hands its view model two things each time the page appears: a function that gives the point just
 * below the centre of the nav bar's right button, and a back-button action that runs
 * `BackCommand`.
 */
using System;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XForms.Views;
using Mirolor.XPlatforms.Devices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Doctor.Views
{
    public partial class TemplatePreviewPage : BaseView
    {
        public TemplatePreviewPage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Requires a `TemplatePreviewViewModel` as context, because both assignments below
            // dereference it.
            var viewModel = BindingContext as TemplatePreviewViewModel;

            viewModel.GetMoreButtonPosDelegate = () =>
            {
                var button = NavigationBar.RightButtonLayout;
                var ExtDevice = ObjectContainer.Resolve <IDeviceExtend>();
                var postion = ExtDevice.GetBoundsToWindow(button);
                // Returns the button's horizontal centre and a point 2 units below its bottom
                // edge. For example, bounds X = 300, Width = 40, Y = 20, Height = 44 give (320,
                // 66).
                return new Tuple<double, double>(postion.X + postion.Width / 2, postion.Y + postion.Height + 2);
            };
            // Sends the back tap to the view model's `BackCommand`.
            NavigationBar.BackButtonClicked = () =>
            {
                viewModel.BackCommand.Execute(null);
            };
        }
    }
}
