/*
 * Sets the sign page's navigation bar to the patient main color with a white tint, after building
 * the page from its XAML.
 */
using Mirolor.XCore.Mvvm;
using PostOp.Core;
using Mirolor.XForms.Views;
using Mirolor.XPlatforms.Devices;
using Mirolor.XCore;
using PostOp.Shared.Patients;
using Acr.UserDialogs;
using Xamarin.Forms;
using XLabs.Forms.Controls;

namespace PostOp.Patient.Views
{
    public partial class SignPage : BaseView
    {
        public SignPage()
        {
            InitializeComponent();
            NavigationBar.BackgroundColor = AppColors.PatientMainColor;
            NavigationBar.TintColor = Color.White;
        }
    }
}
