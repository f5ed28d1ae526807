/*
 * Code-behind for the login page. It colours the navigation bar, sets a white title label and
 * tint, and when hosted in an ExtNavigationPage makes that page's bar text white.
 */
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using PostOp.Core;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    public partial class LoginPage : BaseView
    {
        public LoginPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            NavigationBarColor = AppColors.DoctorMainColor;
            NavigationBar.TitleView = new StackLayout { Children = { new Label { Text = "登录", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, FontSize = 18, TextColor = Color.White } } };
            NavigationBar.TintColor = Color.White;
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The type test guards the cast, so under any other parent nothing is changed. The
            // white bar text matches the white tint set in the constructor.
            if (ParentView is ExtNavigationPage)
            {
                (ParentView as ExtNavigationPage).BarTextColor = Color.White;
            }
        }
    }
}
