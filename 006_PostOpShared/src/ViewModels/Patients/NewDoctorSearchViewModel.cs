/*
 * Supplies DoctorListViewModel with pages of doctors that match the trimmed key. SearchCommand
 * reloads from the start and then shows a toast when a non-blank key found nobody.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// Searches doctors by a key word (name, hospital, department or speciality), paged; the list
    /// stays empty until a key is typed.
    /// </summary>
    public class NewDoctorSearchViewModel : DoctorListViewModel
    {
        string key;
        ICommand searchCommand;

        public NewDoctorSearchViewModel()
        {
            Title = "搜索医生";
        }

        protected virtual IPatientTeamService PtService
        {
            get { return ObjectContainer.Resolve<IPatientTeamService>(); }
        }

        public string Key
        {
            get { return key; }
            set
            {
                if (string.Equals(key, value, StringComparison.Ordinal))
                    return;
                key = value;
                OnPropertyChanged("Key");
            }
        }

        protected override Task<PageableDto<GoodDoctor>> GetPageAsync(int page, int pageSize)
        {
            // A blank key gives a null page and sends no request.
            if (string.IsNullOrWhiteSpace(Key))
                return Task.FromResult<PageableDto<GoodDoctor>>(null);
            return PtService.GetGoodDoctorsByKeyAsync(Key.Trim(), page, pageSize);
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    await LoadAsync(true);
                    // The toast needs a non-blank key, so searching with the key cleared stays
                    // silent.
                    if (!string.IsNullOrWhiteSpace(Key) && ViewModelList.Count == 0)
                        DialogService.Toast("没有找到相关医生");
                }, 1000));
            }
        }
    }
}
