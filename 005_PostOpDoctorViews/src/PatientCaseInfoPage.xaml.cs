/*
 * Case section of the patient editor that locks editing once the bound case reaches certain
 * follow-up states. It subscribes to PropertyChanged on the PatientEditMoreInfoViewModel and
 * checks InstanceStatus on each "Case" notification. For Created, Reviewed or Waiting_Review it
 * disables the date picker. It also swaps the taps on four layouts for taps that show a warning
 * naming the field: operation date, main diagnosis, other diagnoses or treatment method.
 */
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XForms.Views;
using Xamarin.Forms;
using PostOp.Shared.ViewModels;
using PostOp.Doctor.ViewCells;
using PostOp.Shared.Models;

namespace PostOp.Doctor.Views
{
    public partial class PatientCaseInfoPage : ExtContentView
	{
        public PatientCaseInfoPage()
        {
            InitializeComponent();
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
            var vm = this.BindingContext as PatientEditMoreInfoViewModel;
			if (vm != null)
			{
                // Only notifications raised after binding are seen, so a Case already set at that
                // moment is not checked until it changes again.
                vm.PropertyChanged+= (sender, e) => 
                {
                    if (e.PropertyName == "Case" && vm.Case != null)
                    {
                        if (vm.Case.InstanceStatus == FollowupStatus.Created
                              || vm.Case.InstanceStatus == FollowupStatus.Reviewed
                              || vm.Case.InstanceStatus == FollowupStatus.Waiting_Review)
                        {
                            // Existing taps are cleared before adding, so each layout ends with
                            // exactly one warning tap. Other statuses leave the gestures as they
                            // are.
                            operationDatePicker.GestureRecognizers.Clear();
                            operationDatePicker.IsEnabled = false;
                            mainDiseaseLayout.GestureRecognizers.Clear();
                            otherDiseasessLayout.GestureRecognizers.Clear();
                            operationsLayout.GestureRecognizers.Clear();

                            operationDatePickerLayout.GestureRecognizers.Clear();
                            operationDatePickerLayout.GestureRecognizers.Add(new TapGestureRecognizer
                                {
                                    Command = new Command(() => { vm.ShowWarnning("手术日期"); })
                                });
                            mainDiseaseLayout.GestureRecognizers.Add(new TapGestureRecognizer { 
                                Command = new Command(() => { vm.ShowWarnning("主要诊断"); })
                            });
                            otherDiseasessLayout.GestureRecognizers.Add(new TapGestureRecognizer { 
                                Command = new Command(() => { vm.ShowWarnning("其他诊断"); })
                            });
                            operationsLayout.GestureRecognizers.Add(new TapGestureRecognizer { 
                                Command = new Command(() => { vm.ShowWarnning("治疗方式"); })
                            });
                        }
                    }
                };
			}
		}

	}
}
