/*
 * A login page with a centered white "登录" title on a patient-colored navigation bar. When hosted
 * in an ExtNavigationPage, it also makes that bar's text white.
 */
using Xamarin.Forms;
using Mirolor.XCore;
using Mirolor.XForms.Controls;
using Mirolor.XCore.Services;
using Mirolor.XForms.Services;
using Mirolor.XCore.Mvvm;
using XLabs.Forms.Controls;
using XLabs;
using Acr.UserDialogs;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XForms.Views;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class LoginPage : BaseView
    {
        public LoginPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            NavigationBarColor = AppColors.PatientMainColor;
            NavigationBar.TitleView = new StackLayout { Children = { new Label { Text = "登录", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, FontSize = 18, TextColor = Color.White } } };
            NavigationBar.TintColor = Color.White;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Other parent types leave the bar text color as it was.
            if (ParentView is ExtNavigationPage)
            {
                var parentPage = ParentView as ExtNavigationPage;
                parentPage.BarTextColor = Color.White;

            }
        }
    }
}
