using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// A paged list of doctors the patient can look at or ask to join: a tapped doctor opens the
    /// doctor's profile, the action on a doctor not yet linked opens the application form.
    /// </summary>
    public abstract class DoctorListViewModel : PagedListViewModel<GoodDoctor>
    {
        ICommand showDoctorCommand;
        ICommand applyCommand;

        public ICommand ShowDoctorCommand
        {
            get
            {
                return showDoctorCommand ?? (showDoctorCommand = new Command(async obj =>
                {
                    var doctor = obj as GoodDoctor;
                    if (doctor != null)
                        await NavigationService.PushAsync<DoctorDetailViewModel, GoodDoctor>(doctor);
                }, 1000));
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return applyCommand ?? (applyCommand = new Command(async obj =>
                {
                    var doctor = obj as GoodDoctor;
                    if (doctor != null && !doctor.IsRelative)
                        await NavigationService.PushAsync<AddDoctorViewModel, GoodDoctor>(doctor);
                }, 1000));
            }
        }
    }
}
