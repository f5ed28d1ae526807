/*
 * Edits one text value in an input field that takes focus each time the page appears, and switches
 * the field's keyboard between text and numeric whenever a bound ModifyTextViewModel reports a
 * KeyboardType change.
 */
using Xamarin.Forms;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels;
using Mirolor.XCore.Mvvm;

namespace PostOp.Doctor.Views
{
	public partial class ModifyTextPage : BaseView
	{
		public ModifyTextPage()
		{
			EnableFirstLoadingAnimation = false;
			InitializeComponent();


          }

		protected override void OnAppearing()
        {
            base.OnAppearing();

            // Focus runs on every appearance, not only the first, so returning to the page raises
            // the keyboard again.
            inputTextEntry.Focus();
        }
		
		protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
			
			ModifyTextViewModel vm = this.BindingContext as ModifyTextViewModel;
            if(vm != null)
            {
				// The keyboard changes only on later KeyboardType notifications; a KeyboardType
				// value other than the two cases below leaves the keyboard as it is.
				vm.PropertyChanged += (sender, args) =>
                {
					if(args.PropertyName == "KeyboardType")
					{
						switch(vm.KeyboardType)
						{
							case Shared.ViewModels.KeyboardType.Normal: inputTextEntry.Keyboard = Keyboard.Text; break;
							case Shared.ViewModels.KeyboardType.Number: inputTextEntry.Keyboard = Keyboard.Numeric; break;
						}

					}

				};
            }

		}
	}
}
