/*
 * Code-behind that forwards two picker changes to the commands of the page's
 * AddPatientDataViewModel, found through BindingContext, which does the actual work.
 */
using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views
{
    public partial class AddPatientDataPage : BaseView
    {
        public AddPatientDataPage()
        {
            InitializeComponent();
            // A year picked fills the month wheel; a team picked files the patient under it.
            agePicker.PropertyChanged += (sender, e) =>
            {
                // BindingContext is read on each event, so the handler uses whichever view model
                // is set at that moment and does nothing while none is set.
                var vm = BindingContext as AddPatientDataViewModel;
                // PropertyChanged fires for every picker property, so only a change of Selected1
                // runs the command, with the new Selected1 value.
                if (vm != null && e.PropertyName == PickerView.Selected1Property.PropertyName)
                    vm.Selected1Command.Execute(agePicker.Selected1);
            };
            groupPicker.SelectedIndexChanged += (sender, e) =>
            {
                var vm = BindingContext as AddPatientDataViewModel;
                if (vm != null)
                    vm.SelectedWorkGroupCommand.Execute(groupPicker.SelectedItem);
            };
        }
    }
}
