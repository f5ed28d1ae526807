using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;
using Xamarin.Forms;

namespace PostOp.Doctor.Views.FollowUpTemplate
{
    /// <summary>
    /// The reminder of an item or category: how often it repeats (a listed frequency or a custom
    /// one), the days and months after the operation of a one-off reminder, and the start and
    /// length of a repeating one. Each pick goes to the reminder view model's command for it.
    /// </summary>
    public partial class SelectReminderTypePage : BaseView
    {
        public SelectReminderTypePage()
        {
            InitializeComponent();
            EnableFirstLoadingAnimation = false;
            done.Command = new Command(async () => await Navigation.PopAsync());
            Picked(customNumber, vm => vm.SelectCustomReminderTypeNumberCommand);
            Picked(customUnit, vm => vm.SelectCustomReminderUnitCommand);
            Picked(startNumber, vm => vm.SelectedStartNumberCommand);
            Picked(startUnit, vm => vm.SelectedStartUnitCommand);
            Picked(intervalNumber, vm => vm.SelectIntervalNumberCommand);
            Picked(intervalUnit, vm => vm.SelectIntervalCommand);
        }

        void Picked(Picker picker, Func<ReminderItemViewModel, ICommand> command)
        {
            picker.SelectedIndexChanged += (sender, e) =>
            {
                var viewModel = BindingContext as ReminderItemViewModel;
                // The picker's own row: the stored start number shown is NumberList's, which has no code.
                if (viewModel != null && picker.SelectedItem != null)
                    command(viewModel).Execute(picker.ItemsSource[picker.SelectedIndex]);
            };
        }

        /// <summary>
        /// A listed frequency replaces a custom one; "从不" (no code) makes the reminder one-off.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            var viewModel = BindingContext as ReminderItemViewModel;
            if (viewModel == null)
                return;
            viewModel.ReminderTypeItemSelectedCommand = new Command(t =>
            {
                var type = t as PickerData;
                if (type == null)
                    return;
                viewModel.CloseReminderTypes();
                type.Chosen = true;
                viewModel.IsCustomReminderType = false;
                viewModel.Duration = type.Code;
            });
        }
    }
}
