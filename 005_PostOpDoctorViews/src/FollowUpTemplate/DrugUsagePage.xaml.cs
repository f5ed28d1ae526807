using System;
using System.Windows.Input;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors.FollowUpTemplate;
using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// A medication item: the medicine (typed or picked from the defaults), when and how often,
    /// the amount and for how long. Each pick goes to the view model's command for it; back asks
    /// before unsaved changes are dropped.
    /// </summary>
    public partial class DrugUsagePage : BaseView
    {
        public DrugUsagePage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            Picked(usage1, vm => vm.Usage1SelectedCommand);
            Picked(usage2, vm => vm.Usage2SelectedCommand);
            Picked(time, vm => vm.SelectTimeNumberCommand);
            Picked(timeUnit, vm => vm.SelectTimeUnitCommand);
            NavigationBar.BackButtonClicked = () =>
            {
                var viewModel = BindingContext as DrugUsageViewModel;
                if (viewModel != null)
                    viewModel.BackCommand.Execute(null);
            };
        }

        void Picked(Picker picker, Func<DrugUsageViewModel, ICommand> command)
        {
            picker.SelectedIndexChanged += (sender, e) =>
            {
                var viewModel = BindingContext as DrugUsageViewModel;
                if (viewModel != null && picker.SelectedItem != null)
                    command(viewModel).Execute(picker.SelectedItem);
            };
        }
    }
}
