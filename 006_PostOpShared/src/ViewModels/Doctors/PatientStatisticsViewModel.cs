/*
 * Shows and saves the doctor's historical treating counts for clinic, admission, operation and
 * discharged. On the first showing the totals are fetched once and handed to the base class's
 * Show. When the base class saves edited numbers through the SaveAsync override, the server's
 * reply replaces Data.
 */
using System.Threading.Tasks;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 历史收治: the counts the doctor treated before using the app, and the totals with the
    /// counts entered since.
    /// </summary>
    public class PatientStatisticsViewModel : TreatingNumbersViewModel
    {
        DoctorTreatingTotalData data;

        public PatientStatisticsViewModel()
        {
            Title = "历史收治";
        }

        public DoctorTreatingTotalData Data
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
        /// IsFirstAppear is cleared even when the fetch fails, so a failed load is not retried on
        /// later showings. A web service error only shows a toast.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                try
                {
                    Data = await WorkLogService.GetHistoryTreatingData();
                    Show(Data.ClinicHistoryCount, Data.AdmissionHistoryCount, Data.OperationHistoryCount, Data.DischargedHistoryCount);
                }
                catch (WebServiceException e)
                {
                    DialogService.Toast(e.Message);
                }
                IsFirstAppear = false;
            }
        }

        protected override async Task SaveAsync(long clinic, long admission, long operation, long discharged)
        {
            Data = await WorkLogService.SaveHistoryTreatingData(clinic, admission, operation, discharged);
        }
    }
}
