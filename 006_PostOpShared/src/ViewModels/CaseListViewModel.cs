/*
 * Drives a doctor's case list screen: it picks a team, fetches that team's filter lists and
 * counts, then pages through the matching cases and rebuilds the bound collection after each page.
 * Refresh is the main path. It loads the teams first, because every later call sends TeamId from
 * CurrentTeam, then the four condition lists, the total and today's counts, the header statistics,
 * and finally page 0. Filter and team commands change the Current* state and reload through the
 * same methods, and messages subscribed in OnPushed trigger a full refresh. pageIdx and
 * CanLoadMoreData are shared by Refresh, FilterChanged and the load-more command, and each must
 * reset them before loading page 0.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// A team's case list, loaded page by page and narrowed by attendance status, follow-up, and
    /// the four drop-down filters (disease, operation, period after the operation, tag). The team
    /// is picked from a drop-down under the navigation bar; the header shows the total and today's
    /// counts.
    /// </summary>
    public class CaseListViewModel : BaseViewModel
    {
        /// <summary>
        /// Ten cases per request; pageSize starts from this value and is what LoadPage sends.
        /// </summary>
        protected static readonly int defaultPageSize = 10;

        /// <summary>Keys of the condition lists in the /case/statistics/all answer.</summary>
        public const string DiseaseKey = "firstDiagnosis";
        public const string OperationKey = "operationNames";
        public const string PeriodKey = "circle";
        public const string TagKey = "tags";

        /// <summary>
        /// Zero-based index of the next page to fetch; it is reset to 0 before a fresh load and
        /// advanced only when a page brings items.
        /// </summary>
        protected int pageIdx;
        protected int pageSize = defaultPageSize;

        /// <summary>
        /// Resolved on first use by the properties below and then reused.
        /// </summary>
        IDoctorFollowupService followupServiceV2;
        IDoctorTeamService doctorTeamServiceV2;

        /// <summary>
        /// The current team and filters: every search, count and condition call reads them through
        /// TeamId and Code.
        /// </summary>
        TeamCaseCount currentTeam;
        AttendanceStatus? attendanceStatus;
        bool isFollowup;
        ObservableCollection<Case> viewModelList;
        ObservableCollection<TeamCaseCount> teamList;
        ObservableCollection<PatientsStatistics> diseaseList;
        ObservableCollection<PatientsStatistics> operationList;
        ObservableCollection<PatientsStatistics> periodList;
        ObservableCollection<PatientsStatistics> tagList;
        PatientsStatistics currentDisease;
        PatientsStatistics currentOperation;
        PatientsStatistics currentPeriod;
        PatientsStatistics currentTag;
        long allCaseCount;
        long todayCaseCount;
        CaseStatisticData statisticData;
        Func<Tuple<double, double>> teamButtonPosDelegate;

        public CaseListViewModel()
        {
            // All collections start empty rather than null, so bindings and NoData work before the
            // first load; IsFirstAppear makes the first OnViewAppearing run Refresh.
            ViewModelList = new ObservableCollection<Case>();
            TeamList = new ObservableCollection<TeamCaseCount>();
            DiseaseList = new ObservableCollection<PatientsStatistics>();
            OperationList = new ObservableCollection<PatientsStatistics>();
            PeriodList = new ObservableCollection<PatientsStatistics>();
            TagList = new ObservableCollection<PatientsStatistics>();
            StatisticData = new CaseStatisticData();
            IsFirstAppear = true;
        }

        protected virtual IDoctorFollowupService FollowupServiceV2
        {
            // Resolved from ObjectContainer once and cached in the field; being virtual, a
            // subclass can return its own service instead.
            get { return followupServiceV2 ?? (followupServiceV2 = ObjectContainer.Resolve<IDoctorFollowupService>()); }
        }

        protected virtual IDoctorTeamService DoctorTeamServiceV2
        {
            get { return doctorTeamServiceV2 ?? (doctorTeamServiceV2 = ObjectContainer.Resolve<IDoctorTeamService>()); }
        }

        #region Init

        /// <summary>
        /// arg1: the team (TeamCaseCount); arg2: the attendance status (AttendanceStatus?).
        /// </summary>
        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init(arg1, arg2);
            // A non-team arg1 leaves CurrentTeam as it was, and LoadTeams later falls back to the
            // first team if none is set.
            if (arg1 is TeamCaseCount)
                CurrentTeam = arg1 as TeamCaseCount;
            // The as-cast yields null for anything that is not an AttendanceStatus, so the status
            // is always overwritten, with null when arg2 is absent or of another type.
            AttendanceStatus = arg2 as AttendanceStatus?;
        }

        /// <summary>
        /// arg3: whether only the cases in follow-up are listed.
        /// </summary>
        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            // Runs the two-argument setup first, so the team and status are set before the
            // follow-up flag.
            Init<TArg1, TArg2>(arg1, arg2);
            if (arg3 is bool)
                IsFollowup = (bool)(object)arg3;
        }

        #endregion

        #region Properties

        public TeamCaseCount CurrentTeam
        {
            get { return currentTeam; }
            set
            {
                // Reference comparison: a fresh TeamCaseCount for the same team still counts as a
                // change.
                if (currentTeam == value)
                    return;
                currentTeam = value;
                OnPropertyChanged("CurrentTeam");
            }
        }

        /// <summary>
        /// A nullable status, so switching between null and a value raises the event like any other
        /// change.
        /// </summary>
        public AttendanceStatus? AttendanceStatus
        {
            get { return attendanceStatus; }
            set
            {
                if (attendanceStatus == value)
                    return;
                attendanceStatus = value;
                OnPropertyChanged("AttendanceStatus");
            }
        }

        public bool IsFollowup
        {
            get { return isFollowup; }
            set
            {
                if (isFollowup == value)
                    return;
                isFollowup = value;
                OnPropertyChanged("IsFollowup");
            }
        }

        public ObservableCollection<Case> ViewModelList
        {
            get { return viewModelList; }
            set
            {
                if (viewModelList == value)
                    return;
                viewModelList = value;
                OnPropertyChanged("ViewModelList");
                // NoData is raised too, because it is computed from this collection.
                OnPropertyChanged("NoData");
            }
        }

        public ObservableCollection<TeamCaseCount> TeamList
        {
            get { return teamList; }
            set
            {
                if (teamList == value)
                    return;
                teamList = value;
                OnPropertyChanged("TeamList");
            }
        }

        public ObservableCollection<PatientsStatistics> DiseaseList
        {
            get { return diseaseList; }
            set
            {
                if (diseaseList == value)
                    return;
                diseaseList = value;
                OnPropertyChanged("DiseaseList");
            }
        }

        public ObservableCollection<PatientsStatistics> OperationList
        {
            get { return operationList; }
            set
            {
                if (operationList == value)
                    return;
                operationList = value;
                OnPropertyChanged("OperationList");
            }
        }

        public ObservableCollection<PatientsStatistics> PeriodList
        {
            get { return periodList; }
            set
            {
                if (periodList == value)
                    return;
                periodList = value;
                OnPropertyChanged("PeriodList");
            }
        }

        public ObservableCollection<PatientsStatistics> TagList
        {
            get { return tagList; }
            set
            {
                if (tagList == value)
                    return;
                tagList = value;
                OnPropertyChanged("TagList");
            }
        }

        public PatientsStatistics CurrentDisease
        {
            get { return currentDisease; }
            set
            {
                if (currentDisease == value)
                    return;
                currentDisease = value;
                OnPropertyChanged("CurrentDisease");
            }
        }

        public PatientsStatistics CurrentOperation
        {
            get { return currentOperation; }
            set
            {
                if (currentOperation == value)
                    return;
                currentOperation = value;
                OnPropertyChanged("CurrentOperation");
            }
        }

        public PatientsStatistics CurrentPeriod
        {
            get { return currentPeriod; }
            set
            {
                if (currentPeriod == value)
                    return;
                currentPeriod = value;
                OnPropertyChanged("CurrentPeriod");
            }
        }

        public PatientsStatistics CurrentTag
        {
            get { return currentTag; }
            set
            {
                if (currentTag == value)
                    return;
                currentTag = value;
                OnPropertyChanged("CurrentTag");
            }
        }

        /// <summary>
        /// Filled by GetTotalAndToadyStatistics from the "all" key of its answer; TodayCaseCount
        /// comes from "toDay".
        /// </summary>
        public long AllCaseCount
        {
            get { return allCaseCount; }
            set
            {
                if (allCaseCount == value)
                    return;
                allCaseCount = value;
                OnPropertyChanged("AllCaseCount");
            }
        }

        public long TodayCaseCount
        {
            get { return todayCaseCount; }
            set
            {
                if (todayCaseCount == value)
                    return;
                todayCaseCount = value;
                OnPropertyChanged("TodayCaseCount");
            }
        }

        /// <summary>
        /// Patients in follow-up and by attendance status, for the list header.
        /// </summary>
        public CaseStatisticData StatisticData
        {
            get { return statisticData; }
            set
            {
                if (statisticData == value)
                    return;
                statisticData = value;
                OnPropertyChanged("StatisticData");
                OnPropertyChanged("NoData");
            }
        }

        /// <summary>
        /// True when the list shows the empty state.
        /// </summary>
        public virtual bool NoData
        {
            // Null and empty both count as no data. Adding to the current collection does not
            // raise NoData, so the loaders assign a new collection or raise NoData themselves.
            get { return ViewModelList == null || ViewModelList.Count == 0; }
        }

        /// <summary>
        /// Set by the page: the window point under the team button where the team drop-down opens.
        /// </summary>
        public Func<Tuple<double, double>> TeamButtonPosDelegate
        {
            get { return teamButtonPosDelegate; }
            set
            {
                if (teamButtonPosDelegate == value)
                    return;
                teamButtonPosDelegate = value;
                OnPropertyChanged("TeamButtonPosDelegate");
            }
        }

        #endregion

        #region Lifecycle

        public override void OnPushed()
        {
            base.OnPushed();

            // Each Subscribe here has a matching Unsubscribe in OnPoped with the same type
            // arguments and message name, so a new subscription needs a line in both. A patient
            // application only refreshes the counts; every other message reloads everything.
            MessagingService.Subscribe<PushMessage>(this, PushMessage.PatientApply, async s => await OnPatientApplyDoctor());
            MessagingService.Subscribe<CaseMessage, Case>(this, CaseMessage.Added, async (s, c) => await Refresh());
            MessagingService.Subscribe<CaseMessage>(this, CaseMessage.InfoChanged, async s => await Refresh());
            MessagingService.Subscribe<CaseMessage>(this, "AttendanceChanged", async s => await Refresh());
            MessagingService.Subscribe<CaseMessage>(this, "Transfer", async s => await Refresh());
            MessagingService.Subscribe<CaseMessage>(this, "Delete", async s => await Refresh());
            // An application accepted or linked (患者申请) is told as a team patient added, one refused as deleted.
            MessagingService.Subscribe<TeamPatientMessage>(this, TeamPatientMessage.Added, async s => await Refresh());
            MessagingService.Subscribe<TeamPatientMessage>(this, TeamPatientMessage.Deleted, async s => await Refresh());
            MessagingService.Subscribe<FollowupMessage>(this, "Update", async s => await Refresh());
        }

        public override void OnPoped()
        {
            base.OnPoped();

            MessagingService.Unsubscribe<PushMessage>(this, PushMessage.PatientApply);
            MessagingService.Unsubscribe<CaseMessage, Case>(this, CaseMessage.Added);
            MessagingService.Unsubscribe<CaseMessage>(this, CaseMessage.InfoChanged);
            MessagingService.Unsubscribe<CaseMessage>(this, "AttendanceChanged");
            MessagingService.Unsubscribe<CaseMessage>(this, "Transfer");
            MessagingService.Unsubscribe<CaseMessage>(this, "Delete");
            MessagingService.Unsubscribe<TeamPatientMessage>(this, TeamPatientMessage.Added);
            MessagingService.Unsubscribe<TeamPatientMessage>(this, TeamPatientMessage.Deleted);
            MessagingService.Unsubscribe<FollowupMessage>(this, "Update");
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // Only the first appearance loads; later returns to the page rely on the subscribed
            // messages to refresh. IsFirstAppear is cleared only after the load completes.
            if (IsFirstAppear)
            {
                await Refresh();
                IsFirstAppear = false;
                OnFirstLoadingFinished();
            }
        }

        /// <summary>
        /// A patient applied to join a team of this doctor: the counts are fetched again.
        /// </summary>
        protected virtual async Task OnPatientApplyDoctor()
        {
            try
            {
                // Only the two counts are fetched; the case list and the condition lists are left
                // as they are.
                await GetTotalAndToadyStatistics();
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        #endregion

        #region Loading

        /// <summary>
        /// Loads the first page again. With refreshAll the team list, the filter lists and the
        /// counts are fetched first.
        /// </summary>
        public virtual async Task<bool> Refresh(bool refreshAll = true)
        {
            try
            {
                // The order matters: LoadTeams settles CurrentTeam, whose TeamId the next three
                // calls send. An exception stops the remaining fetches of this block and is shown
                // as a toast, but the page load below still runs.
                if (refreshAll)
                {
                    await LoadTeams();
                    await LoadConditions();
                    await GetTotalAndToadyStatistics();
                    await GetStatisticData();
                }
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3, null, MaskType.Clear, true);
            }

            // Resetting to page 0 with loading re-enabled makes LoadingMoreData replace the list
            // instead of appending to it.
            pageIdx = 0;
            CanLoadMoreData = true;
            var isSuccess = await LoadingMoreData();
            OnPropertyChanged("NoData");
            return isSuccess;
        }

        /// <summary>
        /// The doctor's teams with their case counts. The current team is kept when it is still
        /// in the list, otherwise the first team becomes current.
        /// </summary>
        protected virtual async Task LoadTeams()
        {
            // A null answer becomes an empty list. The old team is matched by TeamId rather than
            // by reference, and with no match the first team is taken: if team 7 has gone, the
            // list's first entry becomes current.
            var teams = await FollowupServiceV2.GetTeamCaseStatisticsAsync() ?? new List<TeamCaseCount>();
            var current = CurrentTeam == null ? null : teams.FirstOrDefault(t => t.TeamId == CurrentTeam.TeamId);
            if (current == null)
                current = teams.FirstOrDefault();
            // Exactly one team, the current one, ends with IsSelected true, or none when the list
            // is empty.
            foreach (var team in teams)
                team.IsSelected = team == current;
            TeamList = new ObservableCollection<TeamCaseCount>(teams);
            // An empty list leaves CurrentTeam unchanged rather than clearing it.
            if (current != null)
                CurrentTeam = current;
        }

        /// <summary>
        /// The four filter lists of the current team. A filter keeps its choice when the new list
        /// holds the same code.
        /// </summary>
        protected virtual async Task LoadConditions()
        {
            // Fetched for the team, status and follow-up flag; a null answer becomes an empty
            // dictionary, so every filter list below ends up empty.
            var conditions = await FollowupServiceV2.GetTeamCaseConditionListAsync(TeamId, AttendanceStatus, IsFollowup)
                ?? new Dictionary<string, List<PatientsStatistics>>();

            // Only the IsSelected flags follow the new lists; the Current* properties keep their
            // earlier objects, so the codes sent in later requests do not change here.
            DiseaseList = ConditionList(conditions, DiseaseKey, CurrentDisease);
            OperationList = ConditionList(conditions, OperationKey, CurrentOperation);
            PeriodList = ConditionList(conditions, PeriodKey, CurrentPeriod);
            TagList = ConditionList(conditions, TagKey, CurrentTag);
        }

        static ObservableCollection<PatientsStatistics> ConditionList(Dictionary<string, List<PatientsStatistics>> conditions, string key, PatientsStatistics current)
        {
            List<PatientsStatistics> list;
            // A missing key and a null list both give an empty list.
            if (!conditions.TryGetValue(key, out list) || list == null)
                list = new List<PatientsStatistics>();
            // Matching is by Code, not by reference: a current filter with code "A12" marks the
            // new "A12" item even though it is a different object.
            foreach (var item in list)
                item.IsSelected = current != null && item.Code == current.Code;
            return new ObservableCollection<PatientsStatistics>(list);
        }

        /// <summary>
        /// Total and today's number of cases under the current filters.
        /// </summary>
        protected virtual async Task GetTotalAndToadyStatistics()
        {
            // Sends the same filter codes as LoadPage, so the counts describe the same cases the
            // list shows.
            var result = await FollowupServiceV2.GetTotalAndToadyStatisticsAsync(TeamId, AttendanceStatus, IsFollowup,
                Code(CurrentDisease), Code(CurrentOperation), Code(CurrentPeriod), Code(CurrentTag));
            if (result != null)
            {
                // A key missing from the answer leaves its count at the previous value; a null
                // answer leaves both unchanged.
                if (result.ContainsKey("all"))
                    AllCaseCount = result["all"];
                if (result.ContainsKey("toDay"))
                    TodayCaseCount = result["toDay"];
            }
        }

        /// <summary>
        /// The header counts of the team: patients in follow-up, and patients per attendance
        /// status.
        /// </summary>
        protected virtual async Task GetStatisticData()
        {
            // The four requests run one after another. Each passes string.Empty for all four codes
            // instead of the current choices, so only the status and the follow-up flag vary
            // between them.
            var data = new CaseStatisticData
            {
                AllFupPatientCount = await CountAll(null, true),
                ClinicCount = await CountAll(Models.AttendanceStatus.Clinic, false),
                AdmissionCount = await CountAll(Models.AttendanceStatus.Admission, false),
                DischargeCount = await CountAll(Models.AttendanceStatus.Discharged, false),
            };
            StatisticData = data;
        }

        async Task<long> CountAll(AttendanceStatus? status, bool isFup)
        {
            var result = await FollowupServiceV2.GetTotalAndToadyStatisticsAsync(TeamId, status, isFup,
                string.Empty, string.Empty, string.Empty, string.Empty);
            // A null answer, or one without "all", counts as 0.
            return result != null && result.ContainsKey("all") ? result["all"] : 0;
        }

        /// <summary>
        /// Loads page pageIdx under the current filters. Page 0 replaces the list.
        /// </summary>
        protected virtual async Task<bool> LoadingMoreData()
        {
            try
            {
                // A null page answer or any service error ends in the catch below: it is shown as
                // a toast and the method returns false with the list untouched.
                var pageableDto = await LoadPage(pageIdx, pageSize);
                var list = pageableDto.List ?? new List<Case>();

                // pageIdx is zero-based while TotalPages is a count. With 3 pages, loading page 2
                // gives 3 >= 3 and stops further loads; with 0 pages, loading stops at once.
                if (pageIdx + 1 >= pageableDto.TotalPages)
                    CanLoadMoreData = false;

                // Page 0 starts a fresh collection; later pages copy the current items and append.
                // The new instance is then assigned, so the setter raises ViewModelList and
                // NoData.
                var newViewModelList = pageIdx == 0 ? new ObservableCollection<Case>() : new ObservableCollection<Case>(ViewModelList);
                // An empty page does not advance the index, so the next load asks for the same
                // page again.
                if (list.Count > 0)
                    pageIdx++;
                foreach (var c in list)
                    newViewModelList.Add(c);
                ViewModelList = newViewModelList;
                OnPropertyChanged("NoData");
                return true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message, 3, null, MaskType.Clear, true);
                return false;
            }
        }

        /// <summary>
        /// One page of the cases under the current filters.
        /// </summary>
        protected virtual Task<PageableDto<Case>> LoadPage(int pageNumber, int size)
        {
            // Sends the current team, status, follow-up flag and the four filter codes, with the
            // zero-based page number and the size.
            return FollowupServiceV2.SearchCaseListAsync(TeamId, AttendanceStatus, IsFollowup,
                Code(CurrentDisease), Code(CurrentOperation), Code(CurrentPeriod), Code(CurrentTag), pageNumber, size);
        }

        protected long TeamId
        {
            // 0 when no team is chosen yet.
            get { return CurrentTeam == null ? 0 : CurrentTeam.TeamId; }
        }

        static string Code(PatientsStatistics item)
        {
            // A null item and a null Code both give string.Empty, so the service never receives
            // null for a filter.
            return item == null ? string.Empty : item.Code ?? string.Empty;
        }

        #endregion

        #region Commands

        ICommand refreshCommand;
        public ICommand RefreshCommand
        {
            get
            {
                // Created on first read and reused, like every command below.
                return refreshCommand ?? (refreshCommand = new Command(async obj =>
                {
                    // Refresh catches its own errors, so IsRefreshing is reset after every run.
                    await Refresh();
                    IsRefreshing = false;
                }));
            }
        }

        ICommand loadingMoreDataCommand;
        public ICommand LoadingMoreDataCommand
        {
            get
            {
                return loadingMoreDataCommand ?? (loadingMoreDataCommand = new Command(async obj =>
                {
                    // The guard stops loads past the last page, and overlapping loads while one is
                    // still awaiting.
                    if (CanLoadMoreData && !IsLoadingMoreData)
                    {
                        IsLoadingMoreData = true;
                        await LoadingMoreData();
                        IsLoadingMoreData = false;
                    }
                }));
            }
        }

        ICommand searchCommand;
        /// <summary>
        /// Opens the search of the doctor's patients by name or mobile number.
        /// </summary>
        public virtual ICommand SearchCommand
        {
            get { return searchCommand ?? (searchCommand = new Command(async obj => await NavigationService.PushAsync<PatientSearchViewModel>(), 1000)); }
        }

        ICommand tappedCommand;
        public ICommand TappedCommand
        {
            get
            {
                return tappedCommand ?? (tappedCommand = new Command(obj =>
                {
                    var c = obj as Case;
                    // Parameters that are not a Case are ignored.
                    if (c != null)
                        OnPatientTapped(c);
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the case's detail page through its route (MedicalCase/{caseId}/{isRead}).
        /// </summary>
        protected virtual async void OnPatientTapped(Case c)
        {
            try
            {
                // The second path segment is always false here; a routing failure is shown as a
                // toast.
                await NavigationService.RouteAsync(IMApplicationType.View, "MedicalCase/" + c.Id + "/false", null);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        ICommand changeStatusCommand;
        public ICommand ChangeStatusCommand
        {
            get
            {
                // The case arrives as the command parameter; changeStatusImpl ignores anything
                // else.
                return changeStatusCommand ?? (changeStatusCommand = new Command(async obj => await changeStatusImpl(obj), 1000));
            }
        }

        /// <summary>
        /// Offers the three attendance statuses for the case given and stores the one picked.
        /// </summary>
        protected virtual async Task changeStatusImpl(object obj)
        {
            var c = obj as Case;
            if (c == null)
                return;

            // One command serves all three entries, and the parameter it receives is cast to
            // AttendanceStatus. The case object is updated only after the server call succeeds.
            // The AttendanceChanged message that follows makes this view model, which subscribes
            // to it, run a full Refresh.
            var update = new Command(async status =>
            {
                try
                {
                    DialogService.ShowLoading();
                    var res = await DoctorTeamServiceV2.UpdateCaseAttendanceAsync((int)c.Id, (AttendanceStatus)status);
                    c.AttendanceStatus = (AttendanceStatus)status;
                    DialogService.HideLoading();
                    DialogService.Toast(res);
                    MessagingService.Send(CaseMessage.Instance, "AttendanceChanged");
                }
                catch (Exception ex)
                {
                    // Loading is hidden on both paths; on failure the case keeps its old status.
                    DialogService.HideLoading();
                    DialogService.Toast(ex.Message);
                }
            });
            // Each entry's DataContext carries the status for that choice; only the last entry
            // turns its separator off.
            var dList = new List<DropDownConfig>
            {
                new DropDownConfig { Title = "门诊", Command = update, DataContext = Models.AttendanceStatus.Clinic },
                new DropDownConfig { Title = "在院", Command = update, DataContext = Models.AttendanceStatus.Admission },
                new DropDownConfig { Title = "出院", Command = update, DataContext = Models.AttendanceStatus.Discharged, Seperator = false }
            };
            await DialogService.ShowActionSheet(dList, "请选择患者就诊状态");
        }

        ICommand teamExpandCommand;
        /// <summary>
        /// Shows the team list as a drop-down under the team button.
        /// </summary>
        public ICommand TeamExpandCommand
        {
            get
            {
                return teamExpandCommand ?? (teamExpandCommand = new Command(obj =>
                {
                    // With no teams loaded, nothing opens.
                    if (TeamList == null || TeamList.Count == 0)
                        return;
                    // Each entry's command is TeamChangedCommand with its team as DataContext, so
                    // picking an entry switches to that team.
                    var dList = TeamList.Select(t => new DropDownConfig { Title = t.TeamName, Command = TeamChangedCommand, DataContext = t, Seperator = true }).ToList();
                    // Every entry gets a separator except the last.
                    dList.Last().Seperator = false;
                    // Without a position delegate, the drop-down opens at 0, 0.
                    var pos = TeamButtonPosDelegate == null ? new Tuple<double, double>(0, 0) : TeamButtonPosDelegate();
                    DialogService.ShowDropDown(dList, pos.Item1, pos.Item2);
                }, 1000));
            }
        }

        ICommand teamChangedCommand;
        public ICommand TeamChangedCommand
        {
            get
            {
                return teamChangedCommand ?? (teamChangedCommand = new Command(async obj =>
                {
                    var team = obj as TeamCaseCount;
                    // Picking the current team again does nothing.
                    if (team == null || team == CurrentTeam)
                        return;
                    foreach (var t in TeamList)
                        t.IsSelected = t == team;
                    CurrentTeam = team;
                    // The filters are cleared before Refresh, so the new team's conditions, counts
                    // and first page are fetched without the old team's codes.
                    CurrentDisease = CurrentOperation = CurrentPeriod = CurrentTag = null;
                    await Refresh();
                }));
            }
        }

        ICommand diseaseChangedCommand;
        public ICommand DiseaseChangedCommand
        {
            // Each filter command passes its own list and a setter for its Current* property, so
            // FilterChanged handles all four the same way.
            get { return diseaseChangedCommand ?? (diseaseChangedCommand = new Command(async obj => await FilterChanged(DiseaseList, obj as PatientsStatistics, s => CurrentDisease = s))); }
        }

        ICommand operationChangedCommand;
        public ICommand OperationChangedCommand
        {
            get { return operationChangedCommand ?? (operationChangedCommand = new Command(async obj => await FilterChanged(OperationList, obj as PatientsStatistics, s => CurrentOperation = s))); }
        }

        ICommand periodChangedCommand;
        public ICommand PeriodChangedCommand
        {
            get { return periodChangedCommand ?? (periodChangedCommand = new Command(async obj => await FilterChanged(PeriodList, obj as PatientsStatistics, s => CurrentPeriod = s))); }
        }

        ICommand tagChangedCommand;
        public ICommand TagChangedCommand
        {
            get { return tagChangedCommand ?? (tagChangedCommand = new Command(async obj => await FilterChanged(TagList, obj as PatientsStatistics, s => CurrentTag = s))); }
        }

        /// <summary>
        /// Picking the chosen item again clears that filter; the counts and the first page then
        /// follow the new filters.
        /// </summary>
        async Task FilterChanged(ObservableCollection<PatientsStatistics> list, PatientsStatistics item, Action<PatientsStatistics> setCurrent)
        {
            if (item == null)
                return;
            // select is the item's new state; every item is cleared first, so at most one stays
            // selected.
            var select = !item.IsSelected;
            foreach (var s in list)
                s.IsSelected = false;
            item.IsSelected = select;
            setCurrent(select ? item : null);

            // The condition lists and header statistics stay as they are. A failed count fetch is
            // shown as a toast and does not stop the page load.
            try
            {
                await GetTotalAndToadyStatistics();
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
            // Same reset as in Refresh, so the first page replaces the list.
            pageIdx = 0;
            CanLoadMoreData = true;
            await LoadingMoreData();
        }

        #endregion
    }
}
