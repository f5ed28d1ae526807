/*
 * Sets up a page with the first-load animation off, the patient main colour and a white tint on
 * the navigation bar, and a centred white title label.
 */
using Mirolor.XForms.Views;
using Xamarin.Forms;

namespace PostOp.Patient.Views {
	public partial class ForgetPasswordPage : BaseView
	{
		public ForgetPasswordPage ()
		{
			EnableFirstLoadingAnimation = false;
			InitializeComponent ();
			NavigationBarColor = Core.AppColors.PatientMainColor;
			NavigationBar.TitleView=new StackLayout(){
				Children = {
					new Label(){Text="找回密码",VerticalOptions=LayoutOptions.Center,
						HorizontalOptions=LayoutOptions.Center,FontSize=18,TextColor=Color.White}
				}
			};
		    NavigationBar.TintColor = Color.White;
		}
	}
}
