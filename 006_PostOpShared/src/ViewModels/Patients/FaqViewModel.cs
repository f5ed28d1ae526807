/*
 * Drives a paged list of guides for one category, filtered by an optional department. Init
 * supplies the category id and title. The first time the view appears, Refresh fetches the
 * department list from the CMS service, flattens and reorders it, resets paging and calls
 * LoadingMoreData for the first page. Later pages come through LoadingMoreDataCommand, which
 * shares the pageIdx counter and the CanLoadMoreData flag with Refresh. Picking a department
 * stores it in Depart, whose code filters the search, and reruns Refresh; other commands open a
 * guide's page or a search view.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Patients
{
    public class FaqViewModel : BaseViewModel
    {
        /// <summary>
        /// Starting value for pageSize; each search asks the service for this many guides.
        /// </summary>
        protected static readonly int defaultPageSIze = 10;

        private string categoryId;
        private bool _showDepart;
        private ObservableCollection<Guide> _viewModelList;
        private ObservableCollection<Department1> _departmentList;
        /// <summary>
        /// Zero-based index of the next page to request; Refresh resets it and LoadingMoreData
        /// advances it only after a page returns items.
        /// </summary>
        protected int pageIdx;
        protected int pageSize = defaultPageSIze;
        private Department1 _depart;
        private ICommand refreshCommand;
        private ICommand loadingMoreDataCommand;
        private ICommand goToHtmlCommand;
        private ICommand searchCommand;
        private ICommand departItemClickCommand;
        private ICommand showDepartCommand;
        private IGuideService guideService;
        private IPatientCmsService cmsService;

        /// <summary>
        /// Reading the two command properties here builds their lazily created Command instances,
        /// so they can be added to the base class's commands collection.
        /// </summary>
        public FaqViewModel() : base()
        {

            Title = "常见问题";
            this.ViewModelList = new ObservableCollection<Guide>();

            commands.Add(DepartItemClickCommand);
            commands.Add(ShowDepartCommand);
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsFirstAppear is cleared only after the awaited load finishes; later appearances
            // keep the loaded list instead of fetching it again.
            if (IsFirstAppear)
            {
                await this.FirstLoad();
                IsFirstAppear = false;
            }
        }

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init<TArg1, TArg2>(arg1, arg2);
            // Both arguments are turned into strings with ToString, so a null argument throws
            // here; the first becomes the category filter for every search.
            this.categoryId = arg1.ToString();
            this.Title = arg2.ToString();
        }

        private async Task FirstLoad()
        {
            await Refresh(true);
        }

        public virtual async Task<bool> Refresh(bool refreshAll = false)
        {
            ViewModelList.Clear();
            Dictionary<string, List<Department1>> departList;
            try
            {
                departList = await CmsService.GetDepartmentListAsync();
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message, Mirolor.XCore.Services.ToastType.Error);
                return false;
            }

            var source = new List<Department1>();
            // The service groups departments under keys; each department goes into one flat list,
            // with its group key copied into SubDepartmentName.
            foreach (var dic in departList)
            {
                foreach (var department1 in dic.Value)
                {
                    department1.SubDepartmentName = dic.Key;
                    source.Add(department1);
                }
            }
            int i = 0;
            // Iterates over a copy so the real list can be rearranged: each department with this
            // name is removed at its original index and inserted at the front. Moving an item from
            // index k to 0 leaves everything after k in place, so later original indices still
            // match. Example: [A, B, X] with X matching becomes [X, A, B].
            foreach (var department in source.ToList())
            {
                i++;
                if (department.Name == "骨科")
                {
                    source.RemoveAt(i - 1);
                    source.Insert(0, department);
                }
            }

            this.DepartmentList = new ObservableCollection<Department1>(source);
            // The guides load again from the first page.
            pageIdx = 0;
            CanLoadMoreData = true;
            // Returns the first page's result, or false if fetching departments failed, in which
            // case DepartmentList and paging stay as they were.
            return await LoadingMoreData();
        }

        protected async Task<bool> LoadingMoreData()
        {
            try
            {
                // An empty keyword is sent, and the department code is empty when no department is
                // chosen. Paging trace with TotalPages 3: the calls for pages 0 and 1 move pageIdx
                // to 1 and then 2; the call for page 2 finds pageIdx + 1 == 3, so CanLoadMoreData
                // turns false.
                var de = await CmsService.SearchGuideAsync(categoryId, string.Empty, Depart == null ? string.Empty : Depart.Code, pageIdx, pageSize);
                // 如果是第一页，则清空
                if (pageIdx == 0)
                    this.ViewModelList.Clear();

                // 如果是最后一页，则不能加载更多
                if (pageIdx + 1 == de.TotalPages)
                    CanLoadMoreData = false;
                // 增加页数
                if (de.List.Count > 0)
                    pageIdx++;
                foreach (var item in de.List)
                {
                    this.ViewModelList.Add(item);
                }
                // The setter notifies only when the reference changes, so wrapping the same items
                // in a new collection forces a ViewModelList notification.
                this.ViewModelList = new ObservableCollection<Guide>(ViewModelList);
                return true;
            }
            catch (Exception e)
            {
                // A failed search is shown as an error toast and returns false, leaving pageIdx
                // and the list unchanged.
                DialogService.Toast(e.Message, Mirolor.XCore.Services.ToastType.Error);
                return false;
            }
        }

        /// <summary>
        /// Whether the department picker is shown; ShowDepartCommand toggles it and a department
        /// click closes it.
        /// </summary>
        public bool ShowDepart
        {
            get
            {
                return this._showDepart;
            }
            set
            {
                if (_showDepart == value)
                {
                    return;
                }

                _showDepart = value;
                OnPropertyChanged("ShowDepart");
            }
        }

        public ObservableCollection<Guide> ViewModelList
        {
            get { return _viewModelList; }
            set
            {
                if (this._viewModelList == value)
                {
                    return;
                }

                this._viewModelList = value;
                OnPropertyChanged("ViewModelList");
            }
        }

        public ObservableCollection<Department1> DepartmentList
        {
            get { return _departmentList; }
            set
            {
                if (this._departmentList == value)
                {
                    return;
                }

                this._departmentList = value;
                OnPropertyChanged("DepartmentList");
            }
        }

        /// <summary>
        /// Notifying wrapper over pageIdx; the paging code in this class writes the field directly,
        /// so those changes raise no PageIdx notification.
        /// </summary>
        protected int PageIdx
        {
            get
            {
                return pageIdx;
            }

            set
            {
                if (pageIdx == value)
                {
                    return;
                }

                pageIdx = value;
                OnPropertyChanged("PageIdx");
            }
        }

        protected int PageSize
        {
            get
            {
                return pageSize;
            }

            set
            {
                if (pageSize == value)
                {
                    return;
                }

                pageSize = value;
                OnPropertyChanged("PageSize");
            }
        }

        /// <summary>
        /// Currently chosen department; null means LoadingMoreData sends no department filter.
        /// </summary>
        public Department1 Depart
        {
            get
            {
                return _depart;
            }

            set
            {
                if (this._depart == value)
                {
                    return;
                }

                this._depart = value;
                OnPropertyChanged("Depart");
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                // Reloads everything, then clears IsRefreshing once the reload has finished,
                // whether it succeeded or not, because Refresh catches its own errors.
                return this.refreshCommand ?? (this.refreshCommand = new Command(async obj =>
                {
                    await this.Refresh(true);
                    this.IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand LoadingMoreDataCommand
        {
            get
            {
                return this.loadingMoreDataCommand ?? (this.loadingMoreDataCommand = new Command(async obj =>
                {
                    // Does nothing once the last page has been reached; IsLoadingMoreData is set
                    // for the length of the request.
                    if (this.CanLoadMoreData)
                    {
                        this.IsLoadingMoreData = true;
                        await LoadingMoreData();
                        this.IsLoadingMoreData = false;
                    }
                }, 1000));
            }
        }

        public ICommand GoToHtmlCommand
        {
            get
            {
                return this.goToHtmlCommand ?? (this.goToHtmlCommand = new Command(async t =>
                {
                    // Parameters that are not a Guide, and guides without a Url, are ignored;
                    // otherwise the HTML view gets a fixed title, the Url, a flag, the subtitle
                    // and the picture URL.
                    var guide = t as PostOp.Shared.Models.Guide;
                    if (guide != null)
                    {
                        if (string.IsNullOrEmpty(guide.Url))
                            return;
                        await NavigationService.PushAsync<HtmlViewModel, string, string, bool, string, string>("详情", guide.Url, true, guide.SubTitle, guide.PictureUrl);
                    }
                }, 1000));
            }
        }

        public ICommand SearchCommand
        {
            get
            {
                return this.searchCommand ?? (this.searchCommand = new Command(async obj =>
                {
                    // Passes the current title and category id so the search view works within the
                    // same category.
                    await NavigationService.PushAsync<FaqSearchViewModel, string, string>(Title, categoryId, true);
                }, 1000));
            }
        }

        public ICommand DepartItemClickCommand
        {
            get
            {
                return this.departItemClickCommand ?? (this.departItemClickCommand = new Command(async t =>
                {

                    // Only a Department1 parameter changes the selection: every department's
                    // Selected flag is cleared before the chosen one is set, then the list reloads
                    // with the new filter. The picker closes in either case.
                    var item = t as Department1;
                    if (item != null)
                    {
                        foreach (var department1 in DepartmentList)
                        {
                            department1.Selected = false;
                        }
                        item.Selected = true;
                        Depart = item;
                        await Refresh();
                    }
                    if (ShowDepart)
                        ShowDepart = false;
                }, 1000));
            }
        }

        public ICommand ShowDepartCommand
        {
            get
            {
                return showDepartCommand ?? (showDepartCommand = new Command(async t =>
                {
                    ShowDepart = !ShowDepart;
                }, 1000));
            }
        }

        /// <summary>
        /// Uses the assigned service if one was set; otherwise it resolves one from ObjectContainer
        /// on each read without storing it in the field.
        /// </summary>
        private IGuideService GuideService
        {
            get
            {
                if (this.guideService != null)
                    return this.guideService;
                return ObjectContainer.Resolve<IGuideService>();
            }

            set
            {
                if (guideService == value)
                {
                    return;
                }

                guideService = value;
                OnPropertyChanged("GuideService");
            }
        }

        /// <summary>
        /// Same lookup as GuideService, with the field first and a fresh resolve on each read
        /// otherwise; Refresh and LoadingMoreData both get their service through here.
        /// </summary>
        private IPatientCmsService CmsService
        {
            get
            {
                if (cmsService != null)
                    return cmsService;
                return ObjectContainer.Resolve<IPatientCmsService>();
            }

            set
            {
                if (cmsService == value)
                {
                    return;
                }

                cmsService = value;
                OnPropertyChanged("CmsService");
            }
        }
    }
}
