/*
 * Registration screen with a white centered title bar in the patient main color. It watches the
 * view model's Agreement flag to recolor the finish button. The button uses the main color when
 * Agreement is true and gray when it is false.
 */
using Xamarin.Forms;

using PostOp.Shared.ViewModels;
using Mirolor.XForms.Views;
using Mirolor.XForms.Controls;
using PostOp.Core;

namespace PostOp.Patient.Views
{
    public partial class RegisterPage : BaseView
    {
        public RegisterPage()
        {
            this.EnableFirstLoadingAnimation = false;
            InitializeComponent ();
 			// The bar color is set before the title view and tint so that white text and icons
 			// show against the patient main color.
 			this.NavigationBarColor = AppColors.PatientMainColor;
            this.NavigationBar.TitleView = new StackLayout
            {
                Children = 
                {
                    new Label
                    {
                        Text = "注册",
						VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        TextColor = Color.White,
                        FontSize = 18
                    }
                }
            };
            // White tint matches the title label.
            this.NavigationBar.TintColor = Color.White;
        }
        #region 实现逻辑以及观察者

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // The type check also covers null, so the separate null test adds nothing. Only a
            // RegisterViewModel gets the handler.
            if (this.BindingContext != null&&this.BindingContext is RegisterViewModel)
            {
                (this.BindingContext as RegisterViewModel).PropertyChanged+= RegisterPage_PropertyChanged; 
            }
        }

        void RegisterPage_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //viewmodel在bindingContext为空的时候被调用，所以这里要加判断
            if (this.BindingContext != null && this.BindingContext is RegisterViewModel)
            {
                // The cast cannot yield null here because of the type check above.
                var obj = this.BindingContext as RegisterViewModel;
                // Only Agreement changes affect the button. Other notifications pass through.
                if (e.PropertyName == "Agreement")
                { 
                    // Only the background color changes, so the button is not disabled by this
                    // code.
                    if (obj.Agreement)
                    {
                        //注册按钮显示
                        finishButton.BackgroundColor = AppColors.PatientMainColor;
                    }
                    else
                    { 
                        // Gray marks the button as inactive while the agreement is unchecked.
                        finishButton.BackgroundColor = Color.FromHex("CCCCCC"); 
                    }
                }
            }
        }

        #endregion
    }
}
