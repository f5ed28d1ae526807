/*
 * Content view whose data bindings can be forced to re-read the current binding context on demand.
 */
using Xamarin.Forms;

namespace PostOp.Core.Cells
{
	public partial class ApplicantCellView : ContentView
    {
        public ApplicantCellView ()
		{
			InitializeComponent ();
        }

        public void ChangeBindings() {
            var bc = BindingContext;
            // Setting null first makes reassigning the same object a real change, so every binding
            // updates again.
            BindingContext = null;
            BindingContext = bc;
        }
	}
}
