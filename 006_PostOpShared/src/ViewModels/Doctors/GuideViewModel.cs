using System;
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
    /// The doctor's patient education: the articles the doctor has sent, paged; one opens the
    /// patients it was (not) sent to, and the pre-operation education articles are there to send.
    /// </summary>
    public class GuideViewModel : BaseViewModel
    {
        const int PageSize = 10;

        protected virtual IGuideService GuideService
        {
            get { return ObjectContainer.Resolve<IGuideService>(); }
        }

        ObservableCollection<Guide> viewModelList = new ObservableCollection<Guide>();
        int pageIdx;
        ICommand refreshCommand;
        ICommand loadMoreCommand;
        ICommand guideTappedCommand;
        ICommand preopeducationCommand;

        public GuideViewModel()
        {
            Title = "患者教育";
        }

        public ObservableCollection<Guide> ViewModelList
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

        /// <summary>
        /// Loads on every appearing, so an article just sent is listed on return.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await LoadAsync(true);
            IsFirstAppear = false;
        }

        public async Task LoadAsync(bool fromStart)
        {
            try
            {
                var page = fromStart ? 0 : pageIdx + 1;
                var dto = await GuideService.GetDoctorGuideAsync(page, PageSize);
                var list = dto == null || dto.List == null ? new List<Guide>() : dto.List;
                if (fromStart)
                    ViewModelList = new ObservableCollection<Guide>(list);
                else
                    foreach (var guide in list)
                        ViewModelList.Add(guide);
                pageIdx = page;
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
            }
            catch (Exception e)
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
                    IsRefreshing = true;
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

        public ICommand GuideTappedCommand
        {
            get
            {
                return guideTappedCommand ?? (guideTappedCommand = new Command(async obj =>
                {
                    var guide = obj as Guide;
                    if (guide != null)
                        await NavigationService.PushAsync<PreopeduPatientSelectViewModel, Guide>(guide);
                }, 1000));
            }
        }

        public ICommand PreopeducationCommand
        {
            get
            {
                return preopeducationCommand ?? (preopeducationCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<PreopeducationListViewModel>();
                }, 1000));
            }
        }
    }
}
