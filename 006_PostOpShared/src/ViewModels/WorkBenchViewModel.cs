/*
 * Drives the doctor's workbench: a header of ads, portal counts and work figures, a paged list of
 * patient dynamics that a category can narrow, and shortcut commands that open other pages. The
 * first appearance loads the ads and runs Refresh. Later appearances reload only the header, so
 * the badges stay current without resetting the list. Refresh chains the header, the categories
 * and the first page of dynamics, each with its own error handling. The view supplies three
 * delegates: the drop-down position, the badge setter and the QR display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using Newtonsoft.Json;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// 工作台: the ads, the doctor's figures and the work-log entries at the top, then the
    /// patients' dynamics, narrowed by a category. The tab badges follow the portal's counts.
    /// </summary>
    public class WorkBenchViewModel : BaseViewModel
    {
        const int PageSize = 20;

        /// <summary>
        /// Index of the last page loaded, counted from 0; load-more asks for the one after it.
        /// </summary>
        int pageIdx;
        /// <summary>
        /// The chosen category key, null for all. It survives Refresh, so a pull-to-refresh keeps
        /// the filter.
        /// </summary>
        int? category;
        /// <summary>
        /// Maps each key to its label and is replaced by Refresh. MessageTypeCommand builds its
        /// entries from it.
        /// </summary>
        Dictionary<int, string> categories = new Dictionary<int, string>();
        WorkBenchPortal portal;
        DoctorIndex index;
        List<Advertisement> adList = new List<Advertisement>();
        string imageList;
        DoctorCard doctorCard;
        bool needFollowMe;
        ObservableCollection<PatientDynamic> viewModelList = new ObservableCollection<PatientDynamic>();
        /// <summary>
        /// Each command is built once, on first access, and kept in these fields.
        /// </summary>
        ICommand refreshCommand, loadMoreCommand, messageTypeCommand, categoryChangedCommand, dynamicTappedCommand, advTappedCommand, qrCodeCommand;
        ICommand statisticsCommand, patientStatisticsCommand, workLogCommand, gpsCommand, dailySummaryCommand, topTenCommand, workingTimeCommand;

        public WorkBenchViewModel()
        {
            Title = "工作台";
        }

        protected virtual IDoctorWorkLogService WorkLogService
        {
            get { return ObjectContainer.Resolve<IDoctorWorkLogService>(); }
        }

        protected virtual IDoctorPortalService PortalService
        {
            get { return ObjectContainer.Resolve<IDoctorPortalService>(); }
        }

        protected virtual IDoctorCmsService CmsService
        {
            get { return ObjectContainer.Resolve<IDoctorCmsService>(); }
        }

        protected virtual IDoctorBaseService DoctorBaseService
        {
            get { return ObjectContainer.Resolve<IDoctorBaseService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        /// <summary>
        /// Where the category list drops down from (under the filter bar's label).
        /// </summary>
        public Func<Tuple<double, double>> MessageTypePosDelegate { get; set; }

        /// <summary>
        /// The tab badges, in tab order: workbench (unread dynamics), patients (new patients),
        /// messages, me (team invitations to confirm).
        /// </summary>
        public Action<List<int>> SetBadgesDelegate { get; set; }

        /// <summary>
        /// Called by QrCodeCommand only after DoctorCard has been set.
        /// </summary>
        public Action ShowQrCodeDelegate { get; set; }

        public WorkBenchPortal Portal
        {
            get { return portal; }
            set
            {
                if (portal == value)
                    return;
                portal = value;
                OnPropertyChanged("Portal");
            }
        }

        public DoctorIndex Index
        {
            get { return index; }
            set
            {
                if (index == value)
                    return;
                index = value;
                OnPropertyChanged("Index");
            }
        }

        public List<Advertisement> AdList
        {
            get { return adList; }
            set
            {
                if (adList == value)
                    return;
                adList = value;
                OnPropertyChanged("AdList");
            }
        }

        /// <summary>
        /// The ads' pictures as a JSON array, which the header's slider page loads.
        /// </summary>
        public string ImageList
        {
            get { return imageList; }
            set
            {
                if (imageList == value)
                    return;
                imageList = value;
                OnPropertyChanged("ImageList");
            }
        }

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

        public ObservableCollection<PatientDynamic> ViewModelList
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

        public string CategoryText
        {
            // Falls back to the all label when no category is chosen or when its key is not among
            // the loaded categories, as is the case before the categories arrive.
            get { return category.HasValue && categories.ContainsKey(category.Value) ? categories[category.Value] : "全部动态"; }
        }

        /// <summary>
        /// An async void method: the awaited loads finish after it returns, and IsFirstAppear is
        /// cleared only once they complete.
        /// </summary>
        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // Read from the context service only on the first appearance; later appearances do
                // not update it.
                NeedFollowMe = ContextService.NeedFollowMe;
                await LoadAdsAsync();
                await Refresh();
                IsFirstAppear = false;
            }
            else
            {
                // Only the portal and figures reload here, keeping the loaded dynamics and the
                // chosen filter.
                await LoadHeaderAsync();
            }
        }

        async Task LoadAdsAsync()
        {
            try
            {
                // A null reply counts as no ads.
                AdList = await CmsService.GetAdvListAsync() ?? new List<Advertisement>();
                // Select keeps the ads' picture URLs in list order, so a picture's position in the
                // JSON array is its ad's index in AdList, which AdvTappedCommand relies on.
                ImageList = JsonConvert.SerializeObject(AdList.Select(a => a.PicUrl));
            }
            catch (WebServiceException)
            {
                // No ads: the slider stays empty.
                AdList = new List<Advertisement>();
            }
        }

        /// <summary>
        /// The portal's counts and the doctor's figures; the badges follow the counts.
        /// </summary>
        async Task LoadHeaderAsync()
        {
            try
            {
                // The two calls run one after the other; a failure in the first skips the second
                // and the badge update.
                Portal = await WorkLogService.GetDoctorWorkBenchPortal();
                Index = await WorkLogService.GetDoctorWorkIndex();
                // The message slot is always passed as 0, and the other three counts come from
                // Portal. Nothing is set without a delegate or a portal.
                if (SetBadgesDelegate != null && Portal != null)
                    SetBadgesDelegate(new List<int> { Portal.DynamicCount, Portal.NewPatientCount, 0, Portal.UnConfirmInviteCount });
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public async Task Refresh()
        {
            await LoadHeaderAsync();
            try
            {
                // A null reply leaves an empty dictionary, so the label and the drop-down offer
                // only all.
                categories = await PortalService.GetPatientDynamicCategoryAsync() ?? new Dictionary<int, string>();
                // The label may now resolve a key it could not before, so it is announced after
                // the reload.
                OnPropertyChanged("CategoryText");
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
            // Each step catches its own WebServiceException, so the dynamics still load when the
            // header or the categories fail.
            await LoadDynamicsAsync(true);
        }

        async Task LoadDynamicsAsync(bool fromStart)
        {
            try
            {
                var page = fromStart ? 0 : pageIdx + 1;
                // The category key is cast to FollowupItemType, so the keys are used as that
                // enum's values; null asks for every type.
                var dto = await PortalService.GetPatientDynamicListAsync(false, (FollowupItemType?)category, page, PageSize);
                // A null reply or a null list is an empty page.
                var list = dto == null || dto.List == null ? new List<PatientDynamic>() : dto.List;
                // Page 0 replaces the collection, so bound views get a new list; later pages are
                // appended item by item.
                if (fromStart)
                    ViewModelList = new ObservableCollection<PatientDynamic>(list);
                else
                    foreach (var item in list)
                        ViewModelList.Add(item);
                // Updated only after a page arrives, so a failed load-more asks for the same page
                // again.
                pageIdx = page;
                // With 20 per page and 3 total pages, pages 0 and 1 leave load-more on and page 2
                // turns it off; a null reply turns it off too.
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
                    await Refresh();
                    // Reset even after a handled failure, so the refresh indicator stops.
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
                    // A trigger while a load-more runs, or after the last page, is ignored.
                    if (!CanLoadMoreData || IsLoadingMoreData)
                        return;
                    IsLoadingMoreData = true;
                    await LoadDynamicsAsync(false);
                    // Cleared after the load, which handles its own WebServiceException.
                    IsLoadingMoreData = false;
                }));
            }
        }

        /// <summary>
        /// Drops the categories down under the filter bar, "all" first.
        /// </summary>
        public ICommand MessageTypeCommand
        {
            get
            {
                return messageTypeCommand ?? (messageTypeCommand = new Command(() =>
                {
                    // The all entry carries null, which CategoryChangedCommand reads as no filter;
                    // the other entries carry their int key.
                    var configs = new List<DropDownConfig> { new DropDownConfig { Title = "全部动态", Command = CategoryChangedCommand, DataContext = null } };
                    configs.AddRange(categories.Select(c => new DropDownConfig { Title = c.Value, Command = CategoryChangedCommand, DataContext = c.Key }));
                    // Without a position delegate, the list drops down from 0, 0.
                    var pos = MessageTypePosDelegate != null ? MessageTypePosDelegate() : new Tuple<double, double>(0, 0);
                    DialogService.ShowDropDown(configs, pos.Item1, pos.Item2);
                }, 1000));
            }
        }

        /// <summary>
        /// A category key (null for all) reloads the dynamics from the first page.
        /// </summary>
        public ICommand CategoryChangedCommand
        {
            get
            {
                return categoryChangedCommand ?? (categoryChangedCommand = new Command(async o =>
                {
                    // A parameter that is not an int becomes null, the same as choosing all.
                    var chosen = o as int?;
                    // Choosing the current category again does nothing; the nullable comparison
                    // treats null and null as equal.
                    if (chosen == category)
                        return;
                    category = chosen;
                    OnPropertyChanged("CategoryText");
                    DialogService.ShowLoading();
                    // LoadDynamicsAsync handles its WebServiceException itself, so the loading
                    // indicator is also hidden after a failed load.
                    await LoadDynamicsAsync(true);
                    DialogService.HideLoading();
                }, 1000));
            }
        }

        /// <summary>
        /// Opens what the dynamic is about through its route.
        /// </summary>
        public ICommand DynamicTappedCommand
        {
            get
            {
                return dynamicTappedCommand ?? (dynamicTappedCommand = new Command(async o =>
                {
                    var dynamic = o as PatientDynamic;
                    // A dynamic without a route name does nothing.
                    if (dynamic == null || string.IsNullOrEmpty(dynamic.RouteName))
                        return;
                    try
                    {
                        // The business id goes under both keys, so the route's target finds it
                        // under whichever key it reads.
                        var param = new Dictionary<string, object> { { "taskId", dynamic.BusinessId }, { "teamPatientId", dynamic.BusinessId } };
                        await NavigationService.RouteAsync(dynamic.RouteType, dynamic.RouteName, param);
                    }
                    catch (Exception ex)
                    {
                        // Any navigation failure is shown as an error instead of escaping the
                        // command.
                        DialogService.ShowError(ex.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// The slider sends the index of the tapped picture; its ad's link opens as a web page.
        /// </summary>
        public ICommand AdvTappedCommand
        {
            get
            {
                return advTappedCommand ?? (advTappedCommand = new Command(async o =>
                {
                    int i;
                    // Convert.ToString accepts either an int or its text. For example, "1" with
                    // three ads opens the second ad's link; a bad index or an ad without a link is
                    // ignored.
                    if (!int.TryParse(Convert.ToString(o), out i) || i < 0 || i >= AdList.Count || string.IsNullOrEmpty(AdList[i].LinkUrl))
                        return;
                    await NavigationService.PushAsync<HtmlViewModel, string, string>(AdList[i].Name, AdList[i].LinkUrl);
                }, 1000));
            }
        }

        /// <summary>
        /// Shows the doctor's QR card, read from the server the first time.
        /// </summary>
        public ICommand QrCodeCommand
        {
            get
            {
                return qrCodeCommand ?? (qrCodeCommand = new Command(async () =>
                {
                    try
                    {
                        // The card is fetched only while DoctorCard is null; later taps reuse it.
                        if (DoctorCard == null)
                            DoctorCard = await DoctorBaseService.GetECardAsync();
                        // The view is shown only after the card is in place, and not at all when
                        // the fetch throws.
                        if (ShowQrCodeDelegate != null)
                            ShowQrCodeDelegate();
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        /// <summary>
        /// Creates the command on first use and stores it through the ref field, so each shortcut
        /// below keeps a single command. The page is pushed with no arguments.
        /// </summary>
        ICommand PushCommand<TViewModel>(ref ICommand command) where TViewModel : BaseViewModel
        {
            return command ?? (command = new Command(async () => await NavigationService.PushAsync<TViewModel>(), 1000));
        }

        /// <summary>
        /// 病例统计: the cases by diagnosis and by treatment.
        /// </summary>
        public ICommand StatisticsCommand
        {
            get { return PushCommand<OperationStatisticsViewModel>(ref statisticsCommand); }
        }

        /// <summary>
        /// 历史收治: the counts from before the app.
        /// </summary>
        public ICommand PatientStatisticsCommand
        {
            get { return PushCommand<PatientStatisticsViewModel>(ref patientStatisticsCommand); }
        }

        public ICommand WorkLogCommand
        {
            get { return PushCommand<WorkLogListViewModle>(ref workLogCommand); }
        }

        public ICommand GpsCommand
        {
            get { return PushCommand<GpsLocationViewModel>(ref gpsCommand); }
        }

        public ICommand DailySummaryCommand
        {
            get { return PushCommand<DailySummaryViewModel>(ref dailySummaryCommand); }
        }

        public ICommand TopTenCommand
        {
            get { return PushCommand<TopTenWorkingTimeViewModel>(ref topTenCommand); }
        }

        public ICommand WorkingTimeCommand
        {
            get { return PushCommand<DoctorWorkingTimeViewModel>(ref workingTimeCommand); }
        }

        ICommand photoCommand;
        /// <summary>
        /// Photos taken for a handling record, which then asks for its case.
        /// </summary>
        public ICommand PhotoCommand
        {
            get { return PushCommand<PhotoTakingViewModel>(ref photoCommand); }
        }
    }
}
