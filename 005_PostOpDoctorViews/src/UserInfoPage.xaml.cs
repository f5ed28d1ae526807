/*
 * Drives the ECardPage: tapping layout1 opens a media picker, and the chosen path goes through
 * UserPhotoSeleted to the ECardViewModel. Whenever the view model's Doctor is replaced, the new
 * doctor object is watched so that the avatar switches to AspectFill after its Photo changes. The
 * back button is hidden both on the page's own navigation bar and on the NavigationPage.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XPlatforms;
using Mirolor.XForms.Controls;

namespace PostOp.Doctor.Views
{
    public partial class ECardPage : Mirolor.XForms.Views.BaseView
    {
        public ECardPage()
		{
                this.EnableFirstLoadingAnimation=false;
                base.NavigationBar.HasBackButton = false;
			InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (obj, ex) =>
            {
                new MediaPicker(this.UserPhotoSeleted, true);
            };
            this.layout1.GestureRecognizers.Add(tapGestureRecognizer);
		}
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = this.BindingContext as ECardViewModel;
            // Precondition: BindingContext is an ECardViewModel whenever it changes, since the
            // handler is attached without a null check.
            viewModel.PropertyChanged += ECardPage_PropertyChanged;
        }

        void ECardPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Doctor")
            {
                var viewModel = this.BindingContext as ECardViewModel;
                if (viewModel.Doctor != null)
                {
                    viewModel.Doctor.PropertyChanged += Doctor1_PropertyChanged;
                }
            }
        }

        private async void Doctor1_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Photo")
            {
                // Waits 500 ms after the Photo change, then sets the aspect on the main thread
                // because this async handler may resume on another thread.
                await Task.Delay(500);
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.avatar.Aspect = Aspect.AspectFill;
                });
            }
            
        }

        private void UserPhotoSeleted(string path)
        {
            // The selected path is dropped if the binding context is not an ECardViewModel.
            var viewModel=this.BindingContext as ECardViewModel;
            if (viewModel != null)
            {
                viewModel.UserPhotoSeleted(path);
            }
        }
    }
}
