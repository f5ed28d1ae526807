using Mirolor.XForms.Controls;
using Mirolor.XForms.Views;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Doctor.Views
{
    /// <summary>
    /// 个人信息, the first tab of PatientEditMoreInfoPage: the patient's own details on the case.
    /// </summary>
    public partial class PatientPersonalInfoPage : ExtContentView
    {
        public PatientPersonalInfoPage()
        {
            InitializeComponent();
            // A year picked fills the month wheel (under 6 years).
            agePicker.PropertyChanged += (sender, e) =>
            {
                var vm = BindingContext as PatientEditMoreInfoViewModel;
                if (vm != null && e.PropertyName == PickerView.Selected1Property.PropertyName)
                    vm.Selected1Command.Execute(agePicker.Selected1);
            };
        }
    }
}
