using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The doctor's own e-card as patients see it: the card (QR code), the clinic times and the
    /// doctor's cases by diagnosis (pie) and by operation (bar). Opened with the doctor, and
    /// optionally whether the QR code shows at once.
    /// </summary>
    public class ECardPreviewViewModel : BaseViewModel
    {
        /// <summary>
        /// The page's chart refresh, called once the data is loaded.
        /// </summary>
        public Action LoadComplete;

        Doctor doctor;
        DoctorCard doctorCard;
        List<int> menZData;
        bool showCode;
        ObservableCollection<ChartData> pieChartDataList = new ObservableCollection<ChartData>();
        ObservableCollection<ChartData> barChartDataList = new ObservableCollection<ChartData>();
        ICommand editCommand;

        public ECardPreviewViewModel()
        {
            Title = "我的名片";
            MenZData = new List<int>();
        }

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get { return ObjectContainer.Resolve<IDoctorBaseService>(); }
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public Doctor Doctor
        {
            get { return doctor; }
            set
            {
                if (doctor == value)
                    return;
                doctor = value;
                OnPropertyChanged("Doctor");
            }
        }

        public DoctorCard DoctorCard
        {
            get { return doctorCard; }
            set
            {
                if (doctorCard == value)
                    return;
                doctorCard = value;
                OnPropertyChanged("DoctorCard");
            }
        }

        /// <summary>
        /// The clinic slots, 1 to 14: two a day from Monday, morning odd and afternoon even.
        /// </summary>
        public List<int> MenZData
        {
            get { return menZData; }
            set
            {
                if (menZData == value)
                    return;
                menZData = value;
                OnPropertyChanged("MenZData");
            }
        }

        /// <summary>
        /// The page shows the QR code as soon as the card arrives.
        /// </summary>
        public bool ShowCode
        {
            get { return showCode; }
            set
            {
                if (showCode == value)
                    return;
                showCode = value;
                OnPropertyChanged("ShowCode");
            }
        }

        public ObservableCollection<ChartData> PieChartDataList
        {
            get { return pieChartDataList; }
            set
            {
                if (pieChartDataList == value)
                    return;
                pieChartDataList = value;
                OnPropertyChanged("PieChartDataList");
            }
        }

        public ObservableCollection<ChartData> BarChartDataList
        {
            get { return barChartDataList; }
            set
            {
                if (barChartDataList == value)
                    return;
                barChartDataList = value;
                OnPropertyChanged("BarChartDataList");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            Doctor = arg as Doctor;
        }

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            Doctor = arg1 as Doctor;
            ShowCode = arg2 is bool && Convert.ToBoolean(arg2);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                await LoadAsync();
            }
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // A saved edit changes the card and the clinic times: the page is read again.
            MessagingService.Subscribe<ClincTimeMessage>(this, "ClincTimeChanged", async m => await LoadAsync());
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<ClincTimeMessage>(this, "ClincTimeChanged");
        }

        /// <summary>
        /// Loads the card, the clinic times and the statistics, then tells the page.
        /// </summary>
        public async Task LoadAsync()
        {
            try
            {
                DialogService.ShowLoading();
                DoctorCard = await DoctorBaseService.GetECardAsync();
                MenZData = await DoctorBaseService.GetClinicTimeAsync((int)Doctor.Id) ?? new List<int>();
                var diseases = await WorkLogService.GetWorkLogStatisticDisease() ?? new List<OperationItem>();
                var operations = await WorkLogService.GetWorkLogStatisticOperation() ?? new List<OperationItem>();
                PieChartDataList = new ObservableCollection<ChartData>(diseases.Select(d => new ChartData(d.Name, d.Count)));
                BarChartDataList = new ObservableCollection<ChartData>(operations.Select(o => new ChartData(o.Name, o.Count)));
                DialogService.HideLoading();
                if (LoadComplete != null)
                    LoadComplete();
            }
            catch (WebServiceException e)
            {
                DialogService.HideLoading();
                DialogService.Toast(e.Message);
            }
        }

        /// <summary>
        /// Edits the card; the edit page works on its own copy of the clinic times.
        /// </summary>
        public ICommand EditCommand
        {
            get
            {
                return editCommand ?? (editCommand = new Command(async () =>
                {
                    if (DoctorCard == null)
                        return;
                    await NavigationService.PushAsync<MyEcardEditViewModel, DoctorCard, Doctor, List<int>>(DoctorCard, Doctor, new List<int>(MenZData ?? new List<int>()), true);
                }, 1000));
            }
        }
    }
}
