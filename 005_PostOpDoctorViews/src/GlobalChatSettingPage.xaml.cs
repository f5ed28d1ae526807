/*
 * Settings page whose Disturb switch runs the view model's DisturbSwitchCommand on each toggle.
 * The command gets no parameter, so the switch's new value is not passed along.
 */
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;
using Mirolor.XForms.Views;

namespace PostOp.Doctor.Views
{
    public partial class GlobalChatSettingPage : BaseView
    {
        public GlobalChatSettingPage()
        {
            this.EnableFirstLoadingAnimation = false;

            InitializeComponent();
            Disturb.Toggled += Disturb_Toggled;
        }

        void Disturb_Toggled(object sender, ToggledEventArgs e)
        {
            var viewModel = BindingContext as GlobalChatSettingViewModel;
            // A toggle made while no GlobalChatSettingViewModel is bound is ignored.
            if (viewModel != null)
            {
                viewModel.DisturbSwitchCommand.Execute(null);
            }
        }
    }
}
