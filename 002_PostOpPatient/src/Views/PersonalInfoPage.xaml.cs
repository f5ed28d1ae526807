/*
 * Edits the patient's personal information. Tapping layout1 opens a media picker whose chosen path
 * is passed to the view model on the main thread. The back button compares the edited patient with
 * the original and asks whether to save before leaving. Subscriptions are chained: the binding
 * context change hooks the view model, and each new UpLoadPatient is hooked so a Photo change
 * switches the avatar to AspectFill.
 */
using System;

using Xamarin.Forms;

using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using PostOp.Core;
using Mirolor.XCore;
using PostOp.Shared.ViewModels.Patients;
using System.ComponentModel;

namespace PostOp.Patient.Views
{
    public partial class PersonalInfoPage : BaseView
    {
        /// <summary>
        /// The first back press clears this flag, and every later press returns at once, so the
        /// save prompt and pop run at most once per page instance.
        /// </summary>
        private bool isFirstAppear = true;
        public PersonalInfoPage()
        {
            EnableFirstLoadingAnimation = true;
            InitializeComponent ();

            var ges = new TapGestureRecognizer();
            ges.Tapped += (object obj, EventArgs e) =>
            { 
                Device.BeginInvokeOnMainThread(() =>
                { 
                    // The picker reports the selected file path to UserPhotoSeleted.
                    var picker = new MediaPicker(UserPhotoSeleted, true);
               });
            };

            layout1.GestureRecognizers.Add(ges); 

            this.BackgroundColor = AppColors.BackgroundGrayColor;
            this.BindingContextChanged += PersonalInfoPage_BindingContextChanged; 
            NavigationBar.BackButtonClicked = async delegate {
                if(this.isFirstAppear) this.isFirstAppear = false;
                else return;
                var viewmodel = this.BindingContext as PersonalInfoViewModel;
                // SetBirthDay runs before the comparison, so anything it writes into the edited
                // patient counts as a change.
                if(viewmodel != null)
                    viewmodel.SetBirthDay();
                if (!viewmodel.UpLoadPatient.Equals(viewmodel.OriginalPatient))
                {
                    var confirmwaitsave = await viewmodel.DialogService.ConfirmAsync("是否修改信息", "修改", "确定", "取消");
                    // Saving happens only on confirmation, but the page is popped in either case.
                    if (confirmwaitsave) viewmodel.FinishCommand.Execute(null);
                    await this.Navigation.PopAsync();
                }
                else
                    await this.Navigation.PopAsync();
            };
        }

        void PersonalInfoPage_BindingContextChanged(object sender, EventArgs e)
        {
            var viewmodel = this.BindingContext as PersonalInfoViewModel;
            if (viewmodel != null)
            {
                 viewmodel.PropertyChanged+=  obj_PropertyChanged;
            } 
        }

        void obj_PropertyChanged(object sender , PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "UpLoadPatient")
            {
                var viewModel = this.BindingContext as PersonalInfoViewModel;
                if (viewModel.UpLoadPatient != null)
                {
                    // Each newly assigned UpLoadPatient gets its own handler, because property
                    // changes on the patient object do not reach this page through the view model.
                    viewModel.UpLoadPatient.PropertyChanged += upLoadPatient_PropertyChanged;
                }
            }
        }

        void upLoadPatient_PropertyChanged(object sender , PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Photo")
            {
                // AspectFill makes a newly set photo fill the avatar frame.
                avatar.Aspect = Aspect.AspectFill;
            }
        }

        private async void UserPhotoSeleted(string path)
        { 
            Device.BeginInvokeOnMainThread(async () =>
            { 
				var vm = BindingContext as PersonalInfoViewModel;
				if (vm != null)
				{
					// The view model handles the path. This method only finds it through the
					// binding context and does nothing if the context is of another type.
					vm.UserPhotoSeleted(path);
				}
 
                });
        }
    }
}
