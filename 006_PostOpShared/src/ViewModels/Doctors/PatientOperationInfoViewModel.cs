/*
 * Declares a view model deriving from BaseViewModel with only an empty constructor.
 */
using Mirolor.XCore.Mvvm;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class PatientOperationInfoViewModel : BaseViewModel
    {
        public PatientOperationInfoViewModel()
        {
        }
    }
}
