/*
 * Code-behind for a XAML page. After building its components, it gives the navigation bar the
 * doctor colour, a white tint and a centred white 18-point title label in place of a plain title.
 */
using Mirolor.XForms.Views;
using PostOp.Core;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    public partial class ForgetPasswordPage : BaseView
    {
        public ForgetPasswordPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            NavigationBarColor = AppColors.DoctorMainColor;
            NavigationBar.TitleView = new StackLayout { Children = { new Label { Text = "找回密码", VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, FontSize = 18, TextColor = Color.White } } };
            NavigationBar.TintColor = Color.White;
        }
    }
}
