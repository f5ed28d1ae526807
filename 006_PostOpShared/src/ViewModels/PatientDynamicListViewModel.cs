/*
 * Shows a patient's follow-up timeline. Refresh pulls follow-up tasks from the follow-up service,
 * optionally filters them by the Category code, and rebuilds ViewModelList with one single-item
 * group per task, keyed by a year-month title. The Case received in Init is shared state: Refresh
 * reads it to add an extra entry when no category is set, and AdjustFollowupCommand passes it to
 * the edit page. Loading runs on first appearance, on pull-to-refresh, on a filter choice from the
 * action sheet, and on each TaskHandled message while the page is pushed. The filter sheet sets
 * CategoryTitle, and DoAction maps that title to Category before refreshing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using PostOp.Shared.Models;
using System.Windows.Input;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XCore.Mvvm;
using System.Diagnostics;
using PostOp.Shared.Messages;
using System.Collections.ObjectModel;
using PostOp.Shared.Helpers;

namespace PostOp.Shared.ViewModels
{
    public class PatientDynamicListViewModel : BaseViewModel
    {
        private IDoctorFollowupService3 dfService3;

        /// <summary>
        /// Returns the backing field when it is set; otherwise it resolves the service from
        /// ObjectContainer on every get without storing the result in the field.
        /// </summary>
        protected virtual IDoctorFollowupService3 DfService3
        {
            get
            {
                if (dfService3 != null)
                    return dfService3;
                return ObjectContainer.Resolve<IDoctorFollowupService3>();
            }
            private set
            {
                if (dfService3 == value)
                    return;
                dfService3 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set by Init only when the argument is a Case, so it stays null for any other argument
        /// type; Refresh dereferences it whenever Category is null.
        /// </summary>
        private Case teamPatient;

        public PatientDynamicListViewModel() : base()
        {
            this.Title = "随访动态";
            // Matches the label of the unfiltered option in the filter sheet, so the header starts
            // in step with a null Category.
            this.CategoryTitle = "全部";
            this.IsPatientFeedback = false;
            // Created here so Refresh and DoAction can clear it without a null check.
            this.ViewModelList = new ObservableCollection<IGrouping<string, FollowupItem>>();
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            if (arg is Case)
            {
                teamPatient = arg as Case;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string categoryTitle;

        public string CategoryTitle
        {
            get { return categoryTitle; }
            set
            {
                if (string.Equals(categoryTitle, value))
                    return;
                categoryTitle = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? category;

        /// <summary>
        /// Category code that Refresh uses as a filter; null means no filter and also makes Refresh
        /// add the entry built from the case.
        /// </summary>
        public int? Category
        {
            get { return category; }
            set
            {
                if (category == value)
                    return;
                category = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isPatientFeedback;

        public bool IsPatientFeedback
        {
            get { return isPatientFeedback; }
            set
            {
                if (isPatientFeedback == value)
                    return;
                isPatientFeedback = value;
                OnPropertyChanged();
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<IGrouping<string, FollowupItem>> viewModelList;

        public ObservableCollection<IGrouping<string, FollowupItem>> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged();
            }
        }

        public override void OnPushed()
        {
            // The subscription is keyed to this instance and the TaskHandled message, and OnPoped
            // removes it, so refreshes on that message only happen while the page is on the stack.
            MessagingService.Subscribe<FollowupItemMessage>(this, "TaskHandled", async (e) =>
            {
                await Refresh();
            });
        }

        public override void OnPoped()
        {
            MessagingService.Unsubscribe<FollowupItemMessage>(this, "TaskHandled");
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // The returned task is not awaited, and IsFirstAppear is cleared only in the
            // continuation, after FirstLoad has finished.
            if (IsFirstAppear)
            {
                FirstLoad()
                .ContinueWith((t) =>
                {
                    IsFirstAppear = false;
                    return t;
                });
            }
        }

        private async Task FirstLoad()
        {
            DialogService.ShowLoading();
            // Errors are only written to the debug output, so a failed first load leaves the list
            // as Refresh left it, and the finally block still hides the loading indicator.
            try
            {
                await Refresh();
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
            }
            finally
            {
                DialogService.HideLoading();
            }
        }

        public async Task Refresh()
        {
            // The list is cleared only after the service call returns, so the old entries stay
            // visible while the call is awaited.
            var data = await DfService3.GetTeamPatientTask(1);
            ViewModelList.Clear();
            if (Category.HasValue)
            {
                // HasValue was checked, so GetValueOrDefault yields the chosen code; items with
                // any other code are dropped.
                data = data.Where(i => i.FollowupCategoryCode == Category.GetValueOrDefault()).ToList();
            }
            else
            {
                // Without a filter, one extra entry built from the case is appended: its
                // description carries NursingTime, it is dated with InHosDate, and its category
                // string places it in its own category group. This relies on the service result
                // accepting Add.
                data.Add(new FollowupItem
                {
                    TaskDesc = string.Format("出院随访时长 {0} 个月", teamPatient.NursingTime),
                    ActuallyReceiveDate = teamPatient.InHosDate,
                    FollowupCategoryString = "患教指导"
                });
            }

            // Sorting before GroupBy matters, because GroupBy keeps the order of first appearance:
            // category groups come out in order of their newest item, and each group's items stay
            // newest-first. Undated items sort last because a null DateTime? ranks lowest.
            var groupList = data.OrderByDescending(i => i.ActuallyReceiveDate).GroupBy(i => i.FollowupCategoryString).ToList();
            // With no data the list stays empty, since it was already cleared above.
            if (groupList.Count == 0)
                return;

            //年月分组
            foreach (var item in groupList)
            {
                // Buckets one category's items by year and month, finding an existing bucket by
                // linear search.
                var newList = new List<GroupedFollowupItem>();
                foreach (var model in item)
                {
                    // A missing date becomes year 0 and month 0, so all undated items in a
                    // category share one bucket.
                    var year = model.ActuallyReceiveDate.HasValue ? (model.ActuallyReceiveDate.Value.Year) : 0;
                    int monthValue = model.ActuallyReceiveDate.HasValue ? (model.ActuallyReceiveDate.Value.Month) : 0;

                    var oldItem = newList.Find(i => i.Year == year && i.Month == monthValue);

                    if (oldItem != null)
                    {
                        oldItem.ItemList.Add(model);
                    }
                    else
                    {
                        var itemModel = new GroupedFollowupItem
                        {
                            Year = year,
                            Month = monthValue,
                            ItemList = new List<FollowupItem> { model }
                        };
                        newList.Add(itemModel);
                    }
                }

                // Buckets are ordered by newest year, then newest month, so the 0/0 bucket comes
                // last.
                foreach (var x in newList.OrderByDescending(i => i.Year).ThenByDescending(i => i.Month))
                {
                    string cellTitle;
                    // Year and month are zero together, since both come from the same HasValue
                    // check.
                    if (x.Year == 0 || x.Month == 0)
                    {
                        cellTitle = "未知";
                    }
                    else
                    {
                        // The numbers are concatenated without padding, so month 4 appears as 4,
                        // not 04.
                        cellTitle = x.Year + "年" + x.Month + "月";
                    }
                    // Before adding this month's items, drops one earlier group carrying the same
                    // title and one of the same items. The removal does nothing when no such group exists.
                    ViewModelList.Remove(ViewModelList.FirstOrDefault(i => i.Key.Equals(cellTitle) && x.ItemList.Contains(i.FirstOrDefault())));
                    foreach (var itemLoop in x.ItemList.OrderByDescending(i => i.ActuallyReceiveDate))
                    {
                        // Each task becomes its own one-item group, so the same title is the key
                        // of several consecutive groups; ActuallyReceiveDate orders the items
                        // within one month.
                        ViewModelList.Add(new Grouping<string, FollowupItem>(cellTitle, new List<FollowupItem> { itemLoop }));
                    }

                }
            }
        }

        private async Task DoAction(string actionStr)
        {
            // For a null or empty label, or the same cancel label passed to SetCancel in the
            // sheet, it returns without touching Category or the list.
            if (string.IsNullOrEmpty(actionStr) || actionStr.Equals("取消"))
                return;
            // Labels must match the sheet's option texts exactly; a label that matches no branch
            // leaves Category and the list as they are but still refreshes.
            if (actionStr.Equals("全部"))
            {
                // A null Category makes Refresh skip the filter and add the entry built from the
                // case.
                Category = null;
                this.ViewModelList.Clear();
            }
            else if (actionStr.Equals("门诊随访"))
            {
                Category = (int)FollowupCategoryCode.outpatient;
                this.ViewModelList.Clear();
            }
            else if (actionStr.Equals("检查检验"))
            {
                Category = (int)FollowupCategoryCode.test;
                this.ViewModelList.Clear();
            }
            else if (actionStr.Equals("术后检测"))
            {
                Category = (int)FollowupCategoryCode.recovery;
                this.ViewModelList.Clear();
            }
            else if (actionStr.Equals("自我评估"))
            {
                Category = (int)FollowupCategoryCode.selfAssessment;
                this.ViewModelList.Clear();
            }

            // IsBusy is reset also when Refresh throws.
            IsBusy = true;
            // Exceptions from Refresh are not caught here and pass on to the awaiting option
            // handler.
            try
            {
                await this.Refresh();
            }
            finally
            {
                IsBusy = false;
            }

        }

        private ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                if (refreshCommand == null)
                {
                    // Created on first get and reused after that.
                    refreshCommand = new Command(async (obj) =>
                    {
                        // Uses IsRefreshing rather than the IsBusy flag set by DoAction; errors
                        // only go to the debug output, and the finally block clears the flag in
                        // every case.
                        IsRefreshing = true;
                        try
                        {
                            await this.Refresh();
                        }
                        catch (Exception ex)
                        {
                            Debug.WriteLine(ex);
                        }
                        finally
                        {
                            IsRefreshing = false;
                        }
                    });
                }
                return refreshCommand;
            }
        }

        private ICommand navigateToAction;
        public ICommand NavigateToAction
        {
            get
            {
                if (navigateToAction == null)
                {
                    navigateToAction = new Command(t =>
                    {
                        List<string> items = new List<string>();
                        items.Add("全部");
                        items.Add("门诊随访");
                        items.Add("检查检验");
                        items.Add("术后检测");
                        items.Add("自我评估");
                        // Each option sets CategoryTitle before calling DoAction with it, so the
                        // header text and the category mapping come from the same string.
                        var cat = new ActionSheetConfig()
                                    .SetTitle("筛选")

                                    .Add("全部", async () =>
                                    {
                                        CategoryTitle = "全部";
                                        await DoAction(CategoryTitle);
                                    })
                                    .Add("门诊随访", async () =>
                                    {
                                        CategoryTitle = "门诊随访";
                                        await DoAction(CategoryTitle);
                                    })
                                    .Add("检查检验", async () =>
                                    {
                                        CategoryTitle = "检查检验";
                                        await DoAction(CategoryTitle);
                                    })
                                    .Add("术后检测", async () =>
                                    {
                                        CategoryTitle = "术后检测";
                                        await DoAction(CategoryTitle);
                                    })
                                    .Add("自我评估", async () =>
                                    {
                                        CategoryTitle = "自我评估";
                                        await DoAction(CategoryTitle);
                                    })
                                    .SetCancel("取消");

                        // Only shows the sheet; the option handlers above do the filtering.
                        DialogService.ActionSheet(cat);
                    });
                }
                return navigateToAction;
            }
        }

        private ICommand adjustFollowupCommand;
        public ICommand AdjustFollowupCommand
        {
            get
            {
                if (adjustFollowupCommand == null)
                {
                    adjustFollowupCommand = new Command(() =>
                    {
                        // Passes the Case received in Init to the edit page; it is null if Init
                        // was given anything other than a Case.
                        NavigationService.PushAsync<EditFollowupAfterReleaseViewModel, Case>(teamPatient, true);
                    });
                }
                return adjustFollowupCommand;
            }
        }
    }
}
