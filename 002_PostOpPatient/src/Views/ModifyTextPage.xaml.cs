/*
 * Edits a single text value: the input field is focused each time the page appears, and its
 * keyboard follows the KeyboardType of the bound ModifyTextViewModel.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PostOp.Shared.ViewModels;

namespace PostOp.Patient.Views
{
	public partial class ModifyTextPage : Mirolor.XForms.Views.BaseView
	{	
		public ModifyTextPage() : base() 
		{
			this.EnableFirstLoadingAnimation = false;
			this.InitializeComponent();
		}
		protected override void OnAppearing ()
		{
			base.OnAppearing ();

			inputTextEntry.Focus();
		}

		protected override void OnBindingContextChanged ()
		{
			base.OnBindingContextChanged ();

			var vm = BindingContext as ModifyTextViewModel;
			if (vm != null) {
				vm.PropertyChanged += (sender, args) => {
					// Reacts only to KeyboardType notifications; values other than Phone and
					// Number leave the keyboard as it is.
					if(args.PropertyName == "KeyboardType") {
						if(vm.KeyboardType == KeyboardType.Phone) {
							inputTextEntry.Keyboard = Keyboard.Text;
						} else if(vm.KeyboardType == KeyboardType.Number) {
							inputTextEntry.Keyboard = Keyboard.Numeric;
						}
					}
				};
			}
		}
	}
}
