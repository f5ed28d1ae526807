/*
 * Supplies the recommended-doctor pages to DoctorListViewModel and offers three other ways to find
 * a doctor: search, QR scan, or choosing a region. NeedFollowMe is copied from the context service
 * once, on the first appearance.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Helpers;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 添加医生: the recommended doctors, and the ways to find another one (search, scan the
    /// doctor's QR code, or pick province, city and hospital).
    /// </summary>
    public class NewDoctorListViewModel : DoctorListViewModel
    {
        bool needFollowMe;
        ICommand searchCommand;
        ICommand scanCommand;
        ICommand hospitalCommand;

        public NewDoctorListViewModel()
        {
            Title = "添加医生";
        }

        protected virtual IPatientTeamService PtService
        {
            get { return ObjectContainer.Resolve<IPatientTeamService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        /// <summary>
        /// The page shows its guide pictures when this turns true.
        /// </summary>
        public bool NeedFollowMe
        {
            get { return needFollowMe; }
            set
            {
                if (needFollowMe == value)
                    return;
                needFollowMe = value;
                OnPropertyChanged("NeedFollowMe");
            }
        }

        public override void OnViewAppearing()
        {
            // The flag is captured before the base handler runs. The context value is copied only
            // on the first appearance, and later appearances keep the page's own value.
            var first = IsFirstAppear;
            base.OnViewAppearing();
            if (first)
                NeedFollowMe = ContextService.NeedFollowMe;
        }

        protected override Task<PageableDto<GoodDoctor>> GetPageAsync(int page, int pageSize)
        {
            // Every page comes from the recommended-doctor service, with no filter.
            return PtService.GetGoodDoctorsAsync(page, pageSize);
        }

        public ICommand SearchCommand
        {
            get
            {
                return searchCommand ?? (searchCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<NewDoctorSearchViewModel>();
                }, 1000));
            }
        }

        public ICommand ScanCommand
        {
            get
            {
                return scanCommand ?? (scanCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<RichScanViewModel>();
                }, 1000));
            }
        }

        /// <summary>
        /// Province, then city, then hospital, then the hospital's doctors.
        /// </summary>
        public ICommand HospitalCommand
        {
            get
            {
                return hospitalCommand ?? (hospitalCommand = new Command(async () =>
                {
                    // Starts the region chain with the full region data from RegionHelper.
                    await NavigationService.PushAsync<ProvinceSelectViewModel, System.Collections.ObjectModel.ObservableCollection<Region>, bool>(RegionHelper.Data, false);
                }, 1000));
            }
        }
    }
}
