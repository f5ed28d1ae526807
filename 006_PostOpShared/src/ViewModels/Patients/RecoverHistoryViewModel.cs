/*
 * Keeps one case's answered tasks in Items, fetched from the follow-up service. Refresh resets
 * pageIdx to 0 and turns CanLoadMoreData back on, then calls LoadingMoreData. That method requests
 * page pageIdx, clears Items only on page 0, appends entries whose TaskId is new, and advances
 * pageIdx. Both the refresh and load-more commands go through it, and a ConditionLocker lets only
 * one load run at a time. CurrentCase must be set by the owner first; while it is null nothing
 * loads. Delete and open act on single entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    /// <summary>
    /// 康复历程: the answered tasks of one case, newest first, a page at a time (pages count from
    /// 0). It reloads from the first page each time the tab appears. An entry the patient added
    /// can be deleted; tapping one opens the task, an entry without a category (the plan being
    /// made) opens the patient's plans.
    /// </summary>
    public class RecoverHistoryViewModel : BaseViewModel, IRecoverSubViewModel
    {
        /// <summary>
        /// For example, if the server reports TotalPages 3, the third successful load sets pageIdx
        /// to 3 and CanLoadMoreData to false.
        /// </summary>
        const int PageSize = 10;
        /// <summary>
        /// When AcquireTapLock gives false, LoadingMoreData returns without loading.
        /// </summary>
        readonly ConditionLocker loadLock = new ConditionLocker();
        IPatientFollowupService followupService;
        Case currentCase;
        /// <summary>
        /// This is the next page to request; Refresh sets it back to 0.
        /// </summary>
        int pageIdx;
        ICommand refreshCommand;
        ICommand loadingMoreDataCommand;
        ICommand deleteCommand;
        ICommand goToFollowItemDetailCommand;

        public RecoverHistoryViewModel()
        {
            Title = "康复历程";
            Items = new ObservableCollection<FollowupTaskDetail>();
        }

        protected virtual IPatientFollowupService FollowupService
        {
            get { return followupService ?? (followupService = ObjectContainer.Resolve<IPatientFollowupService>()); }
        }

        public Case CurrentCase
        {
            get { return currentCase; }
            set
            {
                if (currentCase == value)
                    return;
                currentCase = value;
                OnPropertyChanged("CurrentCase");
            }
        }

        public ObservableCollection<FollowupTaskDetail> Items { get; private set; }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await Refresh();
        }

        public Task Refresh()
        {
            // Resetting first makes the next request page 0, which is the page that clears the
            // list.
            pageIdx = 0;
            CanLoadMoreData = true;
            return LoadingMoreData();
        }

        /// <summary>
        /// Loads the page at pageIdx. The list is cleared only when the first page arrives, and an
        /// entry already listed (a page that shifted on the server) is not added twice.
        /// </summary>
        public async Task LoadingMoreData()
        {
            // Returning here skips the finally block, so IsFirstAppear is left unchanged.
            if (CurrentCase == null || !loadLock.AcquireTapLock())
                return;
            try
            {
                var page = await FollowupService.GetCaseDynamicAsync(CurrentCase.Id, pageIdx, PageSize);
                // Clearing after the await keeps the old entries visible until the new page
                // arrives, and a failed request leaves them in place.
                if (pageIdx == 0)
                    Items.Clear();
                foreach (var item in page.List ?? new List<FollowupTaskDetail>())
                {
                    // Duplicates are found by TaskId with a scan of the whole list for each
                    // incoming item.
                    if (!Items.Any(i => i.TaskId == item.TaskId))
                        Items.Add(item);
                }
                pageIdx++;
                // TotalPages 0 or 1 stops paging after the first load.
                CanLoadMoreData = pageIdx < page.TotalPages;
            }
            catch (Exception e)
            {
                // A failure leaves pageIdx and CanLoadMoreData unchanged, so the next load asks
                // for the same page again.
                DialogService.Toast(e.Message);
            }
            finally
            {
                // The lock is released in finally so that a failed request does not block later
                // loads.
                loadLock.ReleaseTapLock();
                IsFirstAppear = false;
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    IsRefreshing = true;
                    await Refresh();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand LoadingMoreDataCommand
        {
            get
            {
                return loadingMoreDataCommand ?? (loadingMoreDataCommand = new Command(async () =>
                {
                    // The flag changes only in Refresh and after a successful load.
                    if (!CanLoadMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await LoadingMoreData();
                    IsLoadingMoreData = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Asks first; the entry leaves the list only when the server deleted it.
        /// </summary>
        public ICommand DeleteCommand
        {
            get
            {
                return deleteCommand ?? (deleteCommand = new Command(async t =>
                {
                    var item = t as FollowupTaskDetail;
                    if (item == null)
                        return;
                    if (!await DialogService.ConfirmAsync("确定删除这条记录？", "删除", "确定", "取消"))
                        return;
                    try
                    {
                        var result = await FollowupService.DeleteTaskAsync(item.TaskId);
                        // The list is changed only after DeleteTaskAsync returns, and the
                        // service's answer text is then shown as the toast.
                        Items.Remove(item);
                        DialogService.Toast(result);
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand GoToFollowItemDetailCommand
        {
            get
            {
                return goToFollowItemDetailCommand ?? (goToFollowItemDetailCommand = new Command(async t =>
                {
                    var item = t as FollowupTaskDetail;
                    if (item == null)
                        return;
                    // Null and empty both count as no category; FollowupItemDetailViewModel gets
                    // the TaskId first and the case Id second.
                    if (string.IsNullOrEmpty(item.Category))
                        await NavigationService.PushAsync<MyRecoveryPlanViewModel>();
                    else
                        await NavigationService.PushAsync<FollowupItemDetailViewModel, long, long>(item.TaskId, CurrentCase.Id);
                }, 1000));
            }
        }
    }
}
