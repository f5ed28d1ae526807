/*
 * PagedListViewModel keeps a growing list that subclasses fill through GetPageAsync, one page of
 * 20 at a time. The first page is requested when the view first appears and again on refresh, and
 * it replaces the whole collection. Load-more requests the page after the last one loaded and
 * appends its items. pageIdx and CanLoadMoreData are shared between the two paths, so a load-more
 * always continues from whatever the latest successful load left behind.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// A list read page by page: the first page when the view first appears and on pull to
    /// refresh, the next page on load-more.
    /// </summary>
    public abstract class PagedListViewModel<T> : BaseViewModel
    {
        protected const int PageSize = 20;

        /// <summary>
        /// Index of the last page loaded successfully, counted from 0; it is never the next page to
        /// ask for.
        /// </summary>
        int pageIdx;
        ObservableCollection<T> viewModelList = new ObservableCollection<T>();
        ICommand refreshCommand;
        ICommand loadMoreCommand;

        /// <summary>
        /// Subclasses return one page, with page counted from 0; a null result, or one with a null
        /// List, is read as an empty page.
        /// </summary>
        protected abstract Task<PageableDto<T>> GetPageAsync(int page, int pageSize);

        public ObservableCollection<T> ViewModelList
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
        /// The first appearance loads page 0; later appearances keep the list as it is.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                IsFirstAppear = false;
                await LoadAsync(true);
            }
        }

        /// <summary>
        /// fromStart asks for page 0 and swaps in a new collection; otherwise it asks for pageIdx +
        /// 1 and adds to the bound collection in place.
        /// </summary>
        protected async Task LoadAsync(bool fromStart)
        {
            try
            {
                var page = fromStart ? 0 : pageIdx + 1;
                var dto = await GetPageAsync(page, PageSize);
                // A missing dto or List becomes an empty list, so a refresh clears the view
                // instead of throwing.
                var list = dto == null || dto.List == null ? new List<T>() : dto.List;
                if (fromStart)
                    ViewModelList = new ObservableCollection<T>(list);
                else
                    foreach (var item in list)
                        ViewModelList.Add(item);
                // The index and the more-data flag change only after the page arrived, so a failed
                // load-more asks for the same page next time.
                pageIdx = page;
                // For example, with TotalPages 3, loading page 0 gives 1 < 3 (more to load), while
                // page 2 gives 3 < 3 (the end). A null dto also ends paging.
                CanLoadMoreData = dto != null && page + 1 < dto.TotalPages;
            }
            catch (WebServiceException e)
            {
                // Only service errors are caught and shown as a toast; the list and the paging
                // state stay as they were.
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
                    // IsRefreshing goes back to false after the load, whether it succeeded or
                    // failed.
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
                    // The guard keeps a second load-more from starting while one runs, and stops
                    // requests past the last page.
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
