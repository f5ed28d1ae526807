/*
 * Sets up the registration page's navigation bar in the doctor main colour with a centred white
 * title label. It also recolours the finish button whenever the view model's Agreement flag
 * changes.
 */
using Xamarin.Forms;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.ViewModels;
using Mirolor.XCore;
using Mirolor.XPlatforms;

namespace PostOp.Doctor.Views
{
    public partial class RegisterPage : Mirolor.XForms.Views.BaseView
    {
        public RegisterPage()
		{
                this.EnableFirstLoadingAnimation=false;
			InitializeComponent();
                this.NavigationBarColor = PostOp.Core.AppColors.DoctorMainColor;
                // Back and bar items are tinted white to match the title label on the coloured
                // bar.
                this.NavigationBar.TintColor = Color.White;
                this.NavigationBar.TitleView = new StackLayout()
                {
                    Children = { 
                        new Label(){ 
                            Text="免费注册",
                            VerticalOptions=LayoutOptions.Center,
                            HorizontalOptions=LayoutOptions.Center,
                            FontSize=19,
                            TextColor = Color.White
                        }
                    }
                };
		}

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel=this.BindingContext as RegisterViewModel;
            if(this.BindingContext!=null && this.BindingContext is RegisterViewModel)
            {
                // A handler is added on every binding-context change to a RegisterViewModel. The
                // handler reads the current BindingContext rather than the sender.
                viewModel.PropertyChanged += RegisterPage_PropertyChanged;
            }
        }

        void RegisterPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.BindingContext != null && this.BindingContext is RegisterViewModel)
            {
                var viewModel = this.BindingContext as RegisterViewModel;
                if (e.PropertyName == "Agreement")
                {
                    var enable = viewModel.Agreement;
                    // Only the background colour changes here: DoctorMainColor when Agreement is
                    // true and grey CCCCCC when it is false. All other property names are ignored.
                    if (enable)
                    {
                        this.finishButton.BackgroundColor = PostOp.Core.AppColors.DoctorMainColor;
                    }
                    else
                    {
                        this.finishButton.BackgroundColor = Color.FromHex("CCCCCC");
                    }
                }
            }
        }
    }
}
