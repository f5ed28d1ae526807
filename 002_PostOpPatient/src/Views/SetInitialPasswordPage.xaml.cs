/*
 * Code-behind for the password page: after loading its markup, it colours the navigation bar with
 * the patient colour and gives it a centred white title label and a white tint.
 */
using Mirolor.XForms.Views;
using PostOp.Core;
using Xamarin.Forms;

namespace PostOp.Patient.Views
{
    public partial class SetInitialPasswordPage : BaseView
    {
        public SetInitialPasswordPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            NavigationBarColor = AppColors.PatientMainColor;
            NavigationBar.TitleView = new StackLayout { Children = { new Label { Text = "设置密码", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, FontSize = 18, TextColor = Color.White } } };
            NavigationBar.TintColor = Color.White;
        }
    }
}
