/*
 * Fetches one ranking record for a doctor when the page first appears and again on refresh, and
 * exposes it as Data for binding. A WebServiceException only shows a toast and keeps the previous
 * Data.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 工作时长: a doctor's (the doctor's own without an id) summed working time, its ranks in the
    /// department and among all, and the latest check-in.
    /// </summary>
    public class DoctorWorkingTimeViewModel : BaseViewModel
    {
        int? doctorId;
        DoctorAndAllCheckIn data;
        ICommand refreshCommand;

        public DoctorWorkingTimeViewModel()
        {
            Title = "工作时长";
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public DoctorAndAllCheckIn Data
        {
            get { return data; }
            set
            {
                if (data == value)
                    return;
                data = value;
                OnPropertyChanged("Data");
            }
        }

        /// <summary>
        /// The doctor's id.
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Any argument that is not an int leaves doctorId null, and the service call receives
            // that null unchanged.
            doctorId = arg as int?;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await LoadAsync();
                // Set after the load so that later appearances, such as returning from another
                // page, keep the data already shown.
                IsFirstAppear = false;
            }
        }

        async Task LoadAsync()
        {
            try
            {
                Data = await WorkLogService.GetRank(doctorId);
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await LoadAsync();
                    // LoadAsync handles its own service errors, so the indicator is also cleared
                    // after a failed load.
                    IsRefreshing = false;
                }, 1000));
            }
        }
    }
}
