/*
 * The "more" page sets a gray background and a patient-colored title, and hides two elements on
 * Android. It chains subscriptions from the binding context to MoreViewModel, then to its User, so
 * that a change to the user's Photo switches the avatar to AspectFill.
 */
using System;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Services;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using XLabs.Serialization;
using XLabs.Forms.Controls;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Shared.Services;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class MorePage : BaseView
    {
		public MorePage()
		{
			InitializeComponent();
			BackgroundColor = AppColors.BackgroundGrayColor;
            BindingContextChanged += MorePage_BindingContextChanged;
			NavigationBar.TitleColor = AppColors.PatientMainColor;
            if (Device.OS == TargetPlatform.Android)
            {
                iOSXaml.IsVisible = false;
                iOSXaml1.IsVisible = false;
            }
		}

        /// <summary>
        /// Each binding context change adds another PropertyChanged subscription on the new
        /// MoreViewModel.
        /// </summary>
        void MorePage_BindingContextChanged(object sender, EventArgs e)
        {
            (this.BindingContext as MoreViewModel).PropertyChanged += MorePage_PropertyChanged;
        }

        void MorePage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // When User is replaced, the page subscribes to the new user's own changes so photo
            // updates reach the avatar.
            if (e.PropertyName == "User")
            {
                if ((this.BindingContext as MoreViewModel).User != null)
                {
                    (this.BindingContext as MoreViewModel).User.PropertyChanged += MorePage_PropertyChanged1; 
                }

            }
        }

        void MorePage_PropertyChanged1(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Photo")
            {
                // The aspect change is posted to the main thread because the user's event may be
                // raised elsewhere.
                Device.BeginInvokeOnMainThread(() =>
                {
                    avatar.Aspect = Aspect.AspectFill;
                });
            }
        }
    }
}
