using System;
using System.Threading.Tasks;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// 每日小结: a day picked on the calendar (today at first) and the counts treated that day.
    /// </summary>
    public class DailySummaryViewModel : TreatingNumbersViewModel
    {
        DateTime? selectedDate;

        public DailySummaryViewModel()
        {
            Title = "每日小结";
        }

        /// <summary>
        /// Set by the page: moves the calendar's selection.
        /// </summary>
        public Action<DateTime> SetSelectedDate { get; set; }

        /// <summary>
        /// The calendar's selection; a new day is read from the server.
        /// </summary>
        public DateTime? SelectedDate
        {
            get { return selectedDate; }
            set
            {
                if (selectedDate == value)
                    return;
                selectedDate = value;
                OnPropertyChanged("SelectedDate");
                if (value.HasValue)
                    LoadDay(value.Value);
            }
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                SelectedDate = DateTime.Today;
                if (SetSelectedDate != null)
                    SetSelectedDate(DateTime.Today);
                IsFirstAppear = false;
            }
        }

        async void LoadDay(DateTime date)
        {
            try
            {
                var data = await WorkLogService.GetDailyTreatingData(date);
                if (SelectedDate == date)
                    Show(data.ClinicNumber, data.AdmissionNumber, data.OperationNumber, data.DischargedNumber);
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        protected override Task SaveAsync(long clinic, long admission, long operation, long discharged)
        {
            return WorkLogService.SaveDailyTreatingData(SelectedDate ?? DateTime.Today, clinic, admission, operation, discharged);
        }
    }
}
