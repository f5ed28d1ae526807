using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 签到记录: the doctor's check-ins, page by page. Loads when pushed (on its own page or as the
    /// first tab of the work log) and on pull to refresh.
    /// </summary>
    public class SignListViewModel : BaseViewModel
    {
        const int PageSize = 20;

        int pageIdx;
        ObservableCollection<DoctorCheckIn> viewModelList = new ObservableCollection<DoctorCheckIn>();
        ICommand refreshCommand;
        ICommand loadMoreCommand;

        public SignListViewModel()
        {
            Title = "签到记录";
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        public ObservableCollection<DoctorCheckIn> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        public override async void OnPushed()
        {
            base.OnPushed();
            if (IsFirstAppear)
            {
                await LoadAsync(true);
                IsFirstAppear = false;
            }
        }

        async Task LoadAsync(bool fromStart)
        {
            try
            {
                var page = fromStart ? 0 : pageIdx + 1;
                var dto = await WorkLogService.GetCheckInListAsync(page, PageSize);
                var list = dto == null || dto.List == null ? new List<DoctorCheckIn>() : dto.List;
                if (fromStart)
                    ViewModelList = new ObservableCollection<DoctorCheckIn>(list);
                else
                    foreach (var item in list)
                        ViewModelList.Add(item);
                pageIdx = page;
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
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
