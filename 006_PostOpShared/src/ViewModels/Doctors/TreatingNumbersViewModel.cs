/*
 * Base for pages that show four treating counts a doctor can edit as text and save. A subclass
 * reads its numbers and passes them to Show, which fills the fields and records the values in
 * shown. ChangeNumberCommand parses the fields back and calls the subclass's SaveAsync only when
 * the parsed values differ from shown. After a save it records the saved values.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The four treating counts a doctor types in (clinic, admissions, operations, discharges):
    /// shown as read, and saved when a field is left with a count other than the one read.
    /// </summary>
    public abstract class TreatingNumbersViewModel : BaseViewModel
    {
        /// <summary>
        /// The fields start as "0", so they show a number before Show runs.
        /// </summary>
        string clinicNumber = "0", admissionNumber = "0", operationNumber = "0", dischargedNumber = "0";
        /// <summary>
        /// Holds the last values read or saved, in the order clinic, admission, operation,
        /// discharged. It is null until Show is first called.
        /// </summary>
        long[] shown;
        ICommand changeNumberCommand;

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public string ClinicNumber
        {
            get { return clinicNumber; }
            set { clinicNumber = value; OnPropertyChanged("ClinicNumber"); }
        }

        public string AdmissionNumber
        {
            get { return admissionNumber; }
            set { admissionNumber = value; OnPropertyChanged("AdmissionNumber"); }
        }

        public string OperationNumber
        {
            get { return operationNumber; }
            set { operationNumber = value; OnPropertyChanged("OperationNumber"); }
        }

        public string DischargedNumber
        {
            get { return dischargedNumber; }
            set { dischargedNumber = value; OnPropertyChanged("DischargedNumber"); }
        }

        protected void Show(long clinic, long admission, long operation, long discharged)
        {
            shown = new[] { clinic, admission, operation, discharged };
            ClinicNumber = clinic.ToString();
            AdmissionNumber = admission.ToString();
            OperationNumber = operation.ToString();
            DischargedNumber = discharged.ToString();
        }

        protected abstract Task SaveAsync(long clinic, long admission, long operation, long discharged);

        /// <summary>
        /// Saves the four counts (an empty field counts 0) once they have been read and one changed.
        /// </summary>
        public ICommand ChangeNumberCommand
        {
            get
            {
                return changeNumberCommand ?? (changeNumberCommand = new Command(async () =>
                {
                    var numbers = new[] { ClinicNumber, AdmissionNumber, OperationNumber, DischargedNumber }.Select(s =>
                    {
                        long n;
                        // Text that is not a whole number, including an empty field, counts as 0.
                        // Fields "3", "", "x", "5" give [3, 0, 0, 5].
                        return long.TryParse(s, out n) ? n : 0;
                    }).ToArray();
                    // Nothing is saved before Show has run, or when the parsed values match shown,
                    // so leaving a field unchanged makes no call.
                    if (shown == null || numbers.SequenceEqual(shown))
                        return;
                    try
                    {
                        await SaveAsync(numbers[0], numbers[1], numbers[2], numbers[3]);
                        // Updated only after a successful save. After a WebServiceException, shown
                        // keeps the old values, so the next attempt saves again.
                        shown = numbers;
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }));
            }
        }
    }
}
