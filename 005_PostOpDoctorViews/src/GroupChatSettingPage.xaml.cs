using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// The doctor's settings of a group chat; turning the switch runs its command.
    /// </summary>
    public partial class GroupChatSettingPage : BaseView
    {
        public GroupChatSettingPage()
        {
            EnableFirstLoadingAnimation = false;
            InitializeComponent();
            Disturb.Toggled += (sender, e) =>
            {
                var vm = BindingContext as GroupChatSettingViewModel;
                if (vm != null)
                    vm.DisturbSwitchCommand.Execute(null);
            };
        }
    }
}
