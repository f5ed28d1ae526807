using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// The doctors of a hospital the patient picked while looking for a doctor by region, paged.
    /// </summary>
    public class HospitalDoctorListViewModel : BaseViewModel
    {
        const int PageSize = 20;

        Hospital hospital;
        int pageNumber;
        ObservableCollection<GoodDoctor> doctors = new ObservableCollection<GoodDoctor>();
        ICommand refreshCommand;
        ICommand loadMoreCommand;

        public HospitalDoctorListViewModel()
        {
        }

        protected virtual IPatientBaseService PatientBaseService
        {
            get { return ObjectContainer.Resolve<IPatientBaseService>(); }
        }

        public Hospital Hospital
        {
            get { return hospital; }
        }

        public ObservableCollection<GoodDoctor> Doctors
        {
            get { return doctors; }
            set
            {
                if (doctors == value)
                    return;
                doctors = value;
                OnPropertyChanged("Doctors");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            hospital = arg as Hospital;
            Title = hospital == null ? "医生列表" : hospital.Name;
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                await LoadAsync(true);
                IsFirstAppear = false;
            }
        }

        /// <summary>
        /// Loads the first page again, or the next page.
        /// </summary>
        async Task LoadAsync(bool fromStart)
        {
            if (hospital == null)
                return;
            try
            {
                var page = fromStart ? 0 : pageNumber + 1;
                var result = await PatientBaseService.GetDoctorsByHospital(hospital.Id, page, PageSize);
                var list = result == null || result.List == null ? new System.Collections.Generic.List<GoodDoctor>() : result.List;
                if (fromStart)
                    Doctors = new ObservableCollection<GoodDoctor>(list);
                else
                    foreach (var doctor in list)
                        Doctors.Add(doctor);
                pageNumber = page;
                CanLoadMoreData = result != null && page + 1 < result.TotalPages;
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
                    await LoadAsync(true);
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand LoadMoreCommand
        {
            get
            {
                return loadMoreCommand ?? (loadMoreCommand = new Command(async () =>
                {
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await LoadAsync(false);
                    IsLoadingMoreData = false;
                }));
            }
        }
    }
}
