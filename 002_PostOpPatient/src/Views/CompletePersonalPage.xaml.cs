/*
 * Lets the user fill in personal details on a page whose binding context is a
 * CompletePersonalViewModel. Tapping layout1 opens a MediaPicker, and the chosen path is passed to
 * the view model's UserPhotoSeleted on the main thread. When the binding context is set, the page
 * listens for Patient1 being replaced and then watches that patient's Photo changes. After such a
 * change it waits 400 ms and sets avatar to fill its frame and center vertically.
 */
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Patients;
using System;
using System.Threading.Tasks;
using Mirolor.XForms.Controls;
using Xamarin.Forms;
using Mirolor.XPlatforms;
using Mirolor.XCore.Mvvm;
using Mirolor.XPlatforms.Devices;
using ZXing.Mobile;
using PostOp.Shared.Models;
using System.ComponentModel;
using Acr.UserDialogs;
using Device = Xamarin.Forms.Device;

namespace PostOp.Patient.Views
{
	public partial class CompletePersonalPage : BaseView
	{
		public CompletePersonalPage()
		{
            EnableFirstLoadingAnimation = false;
			InitializeComponent();
            var tapHeadPhoto = new TapGestureRecognizer();
            tapHeadPhoto.Tapped += (obj, ex) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // The picker receives UserPhotoSeleted as its callback, and the instance is
                    // not kept anywhere.
                    var picker = new MediaPicker(UserPhotoSeleted, true);
                });
            };
            layout1.GestureRecognizers.Add(tapHeadPhoto);

            // No birthday later than today can be picked.
            birthdayDatePicker.MaximumDate = DateTime.Today;
            this.BindingContextChanged += PersonalInfoPage_BindingContextChanged;
        }

        private void PersonalInfoPage_BindingContextChanged(object sender, EventArgs e)
        {
            var vm = this.BindingContext as CompletePersonalViewModel;
            // The view model is cast with as, so a context of another type yields null here.
            vm.PropertyChanged += PersonalInfoPage_PropertyChanged;
        }

        private void PersonalInfoPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var vm = this.BindingContext as CompletePersonalViewModel;
            if (e.PropertyName == "Patient1" && vm.Patient1 != null)
            {
                // Detaching before attaching keeps a single subscription when the same patient
                // object is raised again as Patient1.
                vm.Patient1.PropertyChanged -= Doctor1_PropertyChanged;
                vm.Patient1.PropertyChanged += Doctor1_PropertyChanged;
            }
           
        }

        async void Doctor1_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Photo changes reach the layout change; all other patient properties are
            // ignored.
            if(e.PropertyName == "Photo")
            {
                await Task.Delay(400);
                Device.BeginInvokeOnMainThread(()=>{
                    avatar.Aspect = Aspect.AspectFill;
                    avatar.VerticalOptions = LayoutOptions.CenterAndExpand;
                });
            }
            
        }

        async void UserPhotoSeleted(string path)
        {
            var vm = this.BindingContext as CompletePersonalViewModel;
            if (vm != null)
            {
                Device.BeginInvokeOnMainThread(() => 
                {
                    // The view model is captured before the hop, so the path goes to the context
                    // that was current when the picker returned.
                    vm.UserPhotoSeleted(path);
                });
            }
        }
	}
}
