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

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// A doctor's profile as the patient sees it: the doctor, the e-card (QR code), the clinic
    /// times, whether the patient has already sent a pennant, and the doctor's top diseases and
    /// operations as charts. Opened with a GoodDoctor or, by the route "DoctorCard/{doctorId:int}",
    /// with the doctor's id.
    /// </summary>
    public class DoctorDetailViewModel : RoutableBaseViewModel
    {
        const int PennantPageSize = 20;

        IPatientTeamService ptService;
        protected virtual IPatientTeamService PtService
        {
            get
            {
                return ptService ?? (ptService = ObjectContainer.Resolve<IPatientTeamService>());
            }
        }

        IPatientBaseService patientBaseService;
        protected virtual IPatientBaseService PatientBaseService
        {
            get
            {
                return patientBaseService ?? (patientBaseService = ObjectContainer.Resolve<IPatientBaseService>());
            }
        }

        IContextService contextService;
        protected virtual IContextService ContextService
        {
            get
            {
                return contextService ?? (contextService = ObjectContainer.Resolve<IContextService>());
            }
        }

        int doctorId;

        /// <summary>
        /// The page's chart refresh, called once the data is loaded.
        /// </summary>
        public Action LoadComplete;

        public DoctorDetailViewModel()
        {
            Title = "医生详情";
            MenZData = new List<int>();
            PieChartDataList = new ObservableCollection<ChartData>();
            BarChartDataList = new ObservableCollection<ChartData>();
        }

        /// <summary>
        /// Takes a GoodDoctor (from a list or a chat) or the doctor's id (from the route).
        /// </summary>
        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            var goodDoctor = arg as GoodDoctor;
            if (goodDoctor != null)
            {
                doctorId = (int)goodDoctor.Doctor.Id;
                Doctor = goodDoctor.Doctor;
                IsRelative = goodDoctor.IsRelative;
            }
            else
            {
                doctorId = Convert.ToInt32(arg);
            }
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

        /// <summary>
        /// Loads the doctor, the e-card, the clinic times, the pennant flag and the statistics, then
        /// tells the page.
        /// </summary>
        public async Task LoadAsync()
        {
            try
            {
                DialogService.ShowLoading();
                var goodDoctor = await PtService.GetGoodDoctorsByIdAsync(doctorId);
                if (goodDoctor != null)
                {
                    Doctor = goodDoctor.Doctor;
                    IsRelative = goodDoctor.IsRelative;
                }
                DoctorCard = await PtService.GetDoctorCardAsync(doctorId.ToString());
                MenZData = await PatientBaseService.GetClinicTimeAsync(doctorId) ?? new List<int>();
                IsSendFlag = await HasSentPennantAsync();

                var statistics = await PtService.GetStatisticsAllInfoByIdAsync(doctorId);
                if (statistics != null)
                {
                    OperationCount = statistics.OperationCount;
                    PieChartDataList.Clear();
                    foreach (var item in statistics.DiseaseList ?? new List<PatientsStatistics>())
                        PieChartDataList.Add(new ChartData(item.Display, item.Count));
                    BarChartDataList.Clear();
                    foreach (var item in statistics.OperationList ?? new List<PatientsStatistics>())
                        BarChartDataList.Add(new ChartData(item.Display, item.Count));
                }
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
        /// Whether one of the doctor's pennants was sent by the current patient, page by page.
        /// </summary>
        async Task<bool> HasSentPennantAsync()
        {
            var user = ContextService.CurrentUser;
            if (user == null)
                return false;
            for (int page = 0; ; page++)
            {
                var pennants = await PtService.GetPennantsAsync(doctorId, page, PennantPageSize);
                if (pennants == null || pennants.List == null)
                    return false;
                if (pennants.List.Any(p => p.PatientId == user.Id))
                    return true;
                if (page + 1 >= pennants.TotalPages)
                    return false;
            }
        }

        Doctor doctor;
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

        bool isRelative;
        /// <summary>
        /// The doctor is one of the patient's doctors; only then can the profile be shared.
        /// </summary>
        public bool IsRelative
        {
            get { return isRelative; }
            set
            {
                if (isRelative == value)
                    return;
                isRelative = value;
                OnPropertyChanged("IsRelative");
            }
        }

        DoctorCard doctorCard;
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

        List<int> menZData;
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

        bool isSendFlag;
        /// <summary>
        /// The patient has already sent this doctor a pennant.
        /// </summary>
        public bool IsSendFlag
        {
            get { return isSendFlag; }
            set
            {
                if (isSendFlag == value)
                    return;
                isSendFlag = value;
                OnPropertyChanged("IsSendFlag");
            }
        }

        long operationCount;
        public long OperationCount
        {
            get { return operationCount; }
            set
            {
                if (operationCount == value)
                    return;
                operationCount = value;
                OnPropertyChanged("OperationCount");
            }
        }

        ObservableCollection<ChartData> pieChartDataList;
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

        ObservableCollection<ChartData> barChartDataList;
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

        ICommand eCardCommand;
        /// <summary>
        /// Opens the doctor's e-card with the pennants the doctor was given.
        /// </summary>
        public ICommand ECardCommand
        {
            get
            {
                return eCardCommand ?? (eCardCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<DoctorECardViewModel, int>(doctorId);
                }, 1000));
            }
        }

        ICommand shareCommand;
        /// <summary>
        /// Shares the doctor's e-card; the share is then reported to the server, which answers
        /// with the points it earned.
        /// </summary>
        public ICommand ShareCommand
        {
            get
            {
                return shareCommand ?? (shareCommand = new Command(() =>
                {
                    if (Doctor == null || DoctorCard == null)
                        return;
                    var title = Doctor.Name + " " + DoctorCard.TitleName;
                    var content = DoctorCard.HospitalName + " " + DoctorCard.DepartmentName;
                    var shareService = ObjectContainer.Resolve<IShareService>();
                    shareService.Share(title, content, DoctorCard.CardUrl, DoctorCard.UserPhoto, async success =>
                    {
                        try
                        {
                            var points = await PatientBaseService.Share(SharePlatform.WeiXin, ShareContentType.ShareDoctor, title, content, DoctorCard.UserPhoto, success);
                            DialogService.ShareConfirm(points);
                            MessagingService.Send<ReassuranceMessage>(ReassuranceMessage.Instance, "GettingReassurance");
                        }
                        catch (WebServiceException e)
                        {
                            DialogService.Toast(e.Message);
                        }
                    });
                }, 1000));
            }
        }
    }
}
