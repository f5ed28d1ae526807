/*
 * A pop-up view whose OK and Cancel buttons both resolve the mask service on each click and hide
 * it, so both buttons do the same thing.
 */
using Mirolor.XCore;
using Mirolor.XForms.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PostOp.Patient.Views
{
    public partial class BackConfirmPopUpView : ContentView
    {
        public BackConfirmPopUpView()
        {
            InitializeComponent();
            // Neither handler returns a choice; the two differ only in which button was pressed.
            btn_ok.Clicked += (sender, e) =>
            {
                var mask= ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
            btn_cancel.Clicked += (sender, e) =>
            {
                var mask = ObjectContainer.Resolve<IMaskService>();
                mask.Hide();
            };
        }
    }
}
