/*
 * Narrows the invite-doctor list to a search. The base class pages through GetPageAsync, which
 * here returns nothing until a key is set and then returns the whole search result as one page.
 * SearchCommand reloads the list and tells the doctor when a non-blank key finds no one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Searches the registered doctors not yet in the team by a key word (name, mobile number or
    /// hospital); a tap invites one. The list stays empty until a key is typed.
    /// </summary>
    public class SearchDoctorViewModel : InviteDoctorViewModel
    {
        string key;
        ICommand searchCommand;
        ICommand cancelCommand;

        public SearchDoctorViewModel()
        {
            Title = "搜索医生";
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

        protected override async Task<PageableDto<Doctor>> GetPageAsync(int page, int pageSize)
        {
            // A blank key returns null with no server call.
            if (string.IsNullOrWhiteSpace(Key))
                return null;
            var list = await TeamService.GetDoctorSearch(Team.Id, Key.Trim()) ?? new List<Doctor>();
            // The result is wrapped as a single page; for example, 7 doctors give TotalElements 7,
            // Size 7 and TotalPages 1.
            return new PageableDto<Doctor> { List = list, TotalElements = list.Count, TotalPages = 1, Size = list.Count };
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    await LoadAsync(true);
                    // A blank key gives no toast, since the empty list then only means nothing was
                    // searched.
                    if (!string.IsNullOrWhiteSpace(Key) && ViewModelList.Count == 0)
                        DialogService.Toast("没有找到相关医生");
                }, 1000));
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return cancelCommand ?? (cancelCommand = new Command(async () =>
                {
                    await NavigationService.PopAsync();
                }, 1000));
            }
        }
    }
}
