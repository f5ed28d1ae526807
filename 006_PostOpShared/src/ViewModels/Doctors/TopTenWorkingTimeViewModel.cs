/*
 * Shows a top-ten ranking of doctors' working time, with a switch between all time and this week.
 * Both range commands and pull-to-refresh go through LoadAsync. LoadAsync picks the service call
 * from its flag and sets IsThisWeek and Ranking together only after the call returns. Data is
 * fetched once on the first appearance, not on every return. A tapped row opens that doctor's
 * working time by doctor id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 工作时长排行: the ten doctors with the most working time, of all time or of this week; a
    /// doctor's row opens that doctor's working time.
    /// </summary>
    public class TopTenWorkingTimeViewModel : BaseViewModel
    {
        bool isThisWeek;
        /// <summary>
        /// Starts empty, so the ranking binds before the first fetch.
        /// </summary>
        List<DoctorAndCheckIn> ranking = new List<DoctorAndCheckIn>();
        ICommand allCommand, thisWeekCommand, refreshCommand, doctorTappedCommand;

        public TopTenWorkingTimeViewModel()
        {
            Title = "工作时长排行";
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public bool IsThisWeek
        {
            get { return isThisWeek; }
            set
            {
                if (isThisWeek == value)
                    return;
                isThisWeek = value;
                OnPropertyChanged("IsThisWeek");
            }
        }

        public List<DoctorAndCheckIn> Ranking
        {
            get { return ranking; }
            set
            {
                if (ranking == value)
                    return;
                ranking = value;
                OnPropertyChanged("Ranking");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // The first load is always the all-time ranking.
                await LoadAsync(false);
                IsFirstAppear = false;
            }
        }

        async Task LoadAsync(bool thisWeek)
        {
            try
            {
                var top = thisWeek ? await WorkLogService.GetThisWeekTop10DoctorWorkingTime() : await WorkLogService.GetTop10DoctorWorkingTime();
                // Set only after a successful fetch, so a failed switch leaves both the flag and
                // the rows on the previous range. For example, tapping this week on the all-time
                // list when the call throws keeps IsThisWeek false and the all-time rows.
                IsThisWeek = thisWeek;
                // A null result or a null List shows as no rows.
                Ranking = top == null || top.List == null ? new List<DoctorAndCheckIn>() : top.List;
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand AllCommand
        {
            get { return allCommand ?? (allCommand = new Command(async () => await LoadAsync(false), 1000)); }
        }

        public ICommand ThisWeekCommand
        {
            get { return thisWeekCommand ?? (thisWeekCommand = new Command(async () => await LoadAsync(true), 1000)); }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    // Reloads whichever range is shown now.
                    await LoadAsync(IsThisWeek);
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand DoctorTappedCommand
        {
            get
            {
                return doctorTappedCommand ?? (doctorTappedCommand = new Command(async o =>
                {
                    var row = o as DoctorAndCheckIn;
                    // Rows that are not a DoctorAndCheckIn, or that lack DoctorCheckIn, open
                    // nothing.
                    if (row == null || row.DoctorCheckIn == null)
                        return;
                    await NavigationService.PushAsync<DoctorWorkingTimeViewModel, int>(row.DoctorCheckIn.DoctorId);
                }, 1000));
            }
        }
    }
}
