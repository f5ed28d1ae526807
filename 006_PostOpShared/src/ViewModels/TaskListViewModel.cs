/*
 * Loads a paged list of follow-up tasks from the URL carried by a PatientsStatistics argument and
 * shows them grouped under their Case as expandable groups. Init must receive the statistics
 * before the first appearance, because the first load and every Refresh read
 * PatientsStatistics.Url. The first appearance, pull-to-refresh and the "TaskHandled" message
 * (subscribed from OnPushed until OnPoped) all go through Refresh, which restarts at page 0. Each
 * group keeps a private copy of its items, so collapsing can empty the visible list and expanding
 * can rebuild the group from that copy.
 */
namespace PostOp.Shared.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Input;
    using Models;
    using System.Collections.ObjectModel;
    using PostOp.Shared.Messages;
    using PostOp.Shared.Services;
    using Mirolor.XCore;
    using Mirolor.XCore.Mvvm;
    using Mirolor.XCore.Services;

    public class TaskListViewModel : BaseViewModel
    {
        private IDoctorFollowupService dfService;

        protected virtual IDoctorFollowupService DfService {
            // Returns the assigned service if one was set; otherwise it asks the container on
            // every read and does not store the result.
            get { return dfService ?? (ObjectContainer.Resolve<IDoctorFollowupService>()); }
            private set {
                if (dfService != value) {
                    dfService = value;
                    this.OnPropertyChanged("DfService");
                }
            }
        }

        private IDoctorFollowupService oldFollowupService;

        /// <summary>
        /// Unlike DfService, the resolved instance is cached on first read and reused by later
        /// detail navigations.
        /// </summary>
        protected virtual IDoctorFollowupService OldFollowupService => oldFollowupService ?? (oldFollowupService = ObjectContainer.Resolve<IDoctorFollowupService>());

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PatientsStatistics patientsStatistics;
        public PatientsStatistics PatientsStatistics
        {
            get { return patientsStatistics; }
            set
            {
                if (patientsStatistics != value)
                {
                    patientsStatistics = value;
                    this.OnPropertyChanged("PatientsStatistics");
                }
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Other argument types leave PatientsStatistics null and the Title unchanged, and a
            // later load would then fail when it reads the Url.
            if (arg is PatientsStatistics)
            {
                this.PatientsStatistics = arg as PatientsStatistics;
                this.Title = PatientsStatistics.Display;
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsFirstAppear is cleared only after loading completes, so later appearances do not
            // reload or show the loading overlay.
            if (this.IsFirstAppear)
            {
                await this.FirstLoad();
                IsFirstAppear = false;
            }
        }

        private async Task FirstLoad()
        {
            // Refresh handles WebServiceException itself, so after such a failure the overlay is
            // still hidden once the toast is shown.
            DialogService.ShowLoading();
            await this.Refresh();
            DialogService.HideLoading();
        }

        public TaskListViewModel()
        {
            ViewModelList = new ObservableCollection<Grouping<Case, FollowupItem>>();
        }

        public override void OnPushed()
        {
            // The subscription is tied to this instance and the "TaskHandled" key, and each such
            // message reloads from page 0; OnPoped must remove the same pair.
            MessagingService
               .Subscribe<FollowupItemMessage>(this, "TaskHandled", async e =>
               {
                   await this.Refresh();
               });
        }

        public override void OnPoped()
        {
            MessagingService
               .Unsubscribe<FollowupItemMessage>(this, "TaskHandled");
        }

        protected static readonly int defaultPageSIze = 10;

        /// <summary>
        /// The index of the next page to request. Refresh and the loader write this field directly,
        /// so no PageIdx change notification is raised.
        /// </summary>
        protected int pageIdx;

        protected int pageSize = defaultPageSIze;

        protected int PageIdx {
            get { return pageIdx; }
            set {
                if (pageIdx != value)
                {
                    pageIdx = value;
                    OnPropertyChanged("PageIdx");
                }
            }
        }

        protected int PageSize {
            get { return pageSize; }
            set {
                if (pageSize != value)
                {
                    pageSize = value;
                    OnPropertyChanged("PageSize");
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ObservableCollection<Grouping<Case, FollowupItem>> viewModelList;
        public ObservableCollection<Grouping<Case, FollowupItem>> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList != value)
                {
                    viewModelList = value;
                    this.OnPropertyChanged("ViewModelList");
                }
            }
        }

        private ICommand refreshCommand;
        public ICommand RefreshCommand => refreshCommand ?? (refreshCommand = new Command(async obj =>
        {
            // IsRefreshing is cleared only after the reload finishes, so the pull-to-refresh
            // indicator covers the whole fetch.
            IsRefreshing = true;
            await this.Refresh();
            IsRefreshing = false;
        }));

        private ICommand navigateToDetailCommand;
        public ICommand NavigateToDetailCommand
        {
            get
            {
                return navigateToDetailCommand ?? (navigateToDetailCommand = new Command(async t =>
                {
                    // Only Case parameters navigate. The detail view model receives an unfinished
                    // Task, so the push happens at once while the patient is fetched on the thread
                    // pool; any exception becomes a null result that the detail page has to
                    // handle.
                    if (t is Case)
                    {
                        var item = t as Case;
                        await this.NavigationService.PushAsync<PatientDetailViewModel, Task<Case>>(Task.Run(async () => {
                            try
                            {
                                return await OldFollowupService.GetTeamPatientByIdAsync((int)item.Id);
                            }
                            catch
                            {
                                return null;
                            }
                        }));
                    }
                }));
            }
            set
            {
                if (navigateToDetailCommand != value)
                {
                    navigateToDetailCommand = value;
                    OnPropertyChanged("NavigateToDetailCommand");
                }
            }
        }

        public async Task Refresh()
        {
            // With the index at 0, the loader clears the list before adding, so Refresh shows only
            // the first page. For example, three cases returned leave three groups, with the first
            // expanded and pageIdx at 1.
            pageIdx = 0;
            await this.GetFollowupItemGroupListByPage();
        }

        private async Task GetFollowupItemGroupListByPage()
        {
            try
            {
                var list = await DfService.GetTaskListByUrlAsync(PatientsStatistics.Url, pageIdx, pageSize);
                if (pageIdx == 0)
                    this.ViewModelList.Clear();
                // The index advances only when the page is non-empty, so after an empty page the
                // next call requests the same page again.
                if (list.Count > 0)
                {
                    pageIdx++;
                }


                // New groups are added to a copy, and the whole collection is assigned once, which
                // raises a single ViewModelList change instead of one per group.
                var t = new ObservableCollection<Grouping<Case, FollowupItem>>(this.ViewModelList);
                // Only the first group of each fetched page starts expanded. For a page with cases
                // A, B and C, A is open and B and C are collapsed, and this applies to later pages
                // too.
                var idx = 0;
                foreach (var tmp1 in list)
                {
                    var item = new ObservableCollection<FollowupItem>();
                    foreach (var tmp2 in tmp1.FollowupItems)
                    {
                        // The title is changed on the fetched object itself, so "Review" becomes
                        // "Review(" followed by the post-operation date and ")".
                        tmp2.ItemTitle = $"{tmp2.ItemTitle}({tmp2.PostOperationDate})";
                        // The lambda captures this iteration's case and item, so each item
                        // navigates with its own Case and Id.
                        tmp2.GotoDetailCommand = new Command(obj =>
                        {
                            NavigationService.PushAsync<FollowupItemDetailViewModel, Case, int>(tmp1, tmp2.Id);
                        });
                        item.Add(tmp2);
                    }
                    t.Add(new ExpandableGrouping<Case, FollowupItem>(tmp1, item, idx++ == 0, handleExpandChanged));
                }
                ViewModelList = t;
            }
            catch (WebServiceException wex)
            {
                // Only WebServiceException is caught; the message is toasted and ViewModelList
                // keeps its previous contents.
                DialogService.Toast(wex.Message);
            }
        }

        private void handleExpandChanged(bool isExpand, ExpandableGrouping<Case, FollowupItem> item)
        {
            // On expand, the matched group is replaced by a new group built from its stored Data,
            // which repopulates the visible items and raises a replace notification. On collapse,
            // the visible items are cleared in place while Data keeps them.
            if (isExpand)
            {
                for (int i = 0; i < this.ViewModelList.Count; i++)
                {
                    if (this.ViewModelList[i] == item)
                    {
                        this.ViewModelList[i] = new ExpandableGrouping<Case, FollowupItem>(this.ViewModelList[i].Key, item.Data, isExpand, handleExpandChanged);
                        break;
                    }
                }
            }
            else
            {
                item.Clear();
            }
        }

        /// <summary>
        /// A Grouping whose base list holds items only while expanded; data holds every item so
        /// they survive collapse.
        /// </summary>
        internal class ExpandableGrouping<K, T> : Grouping<K, T>
        {
            private IList<T> data;

            private bool expand;

            private Action<bool, ExpandableGrouping<K, T>> OnExpandChanged;

            public ExpandableGrouping(K key, IEnumerable<T> items,bool isExpand,Action<bool,ExpandableGrouping<K,T>> OnExpandChanged)
                : base(key, items)
            {
                // The copy is taken before the base list may be cleared, otherwise a collapsed
                // group would lose its items.
                data = new List<T>();
                expand = true;
                foreach (var i in items)
                {
                    data.Add(i);
                }
                expand = isExpand;
                if (!isExpand)
                    base.Clear();
                this.OnExpandChanged = OnExpandChanged;
            }

            public IList<T> Data
            {
                get
                {
                    return data;
                }
            }

            /// <summary>
            /// Counts the stored items whatever the expanded state: a collapsed group of 4 shows 0
            /// items but reports 4.
            /// </summary>
            public int AcutalCount
            {
                get
                {
                    return data.Count();
                }
            }

            public bool Expand
            {
                get
                {
                    return expand;
                }

                set
                {
                    // Setting the same value returns early and raises no notification.
                    if (expand == value)
                        return;

                    expand = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Expand"));
                }
            }

            private ICommand expandCommand;
            public ICommand ExpandCommand => expandCommand ?? (expandCommand = new Command(() => 
            {
                // The callback gets the new state. On expand it swaps in a fresh group instance,
                // so that instance then has its own command and state.
                Expand = !Expand;
                if (OnExpandChanged != null)
                    OnExpandChanged(Expand, this);
            }));
        }
    }
}
