/*
 * Drives a patient's case detail screen: it waits for a Task<Case> handed in through Init or built
 * by Route, then loads the case's activity feed in pages from the work-log service, along with
 * filter categories with counts and the case's team list. Refresh re-fetches the case, resets
 * paging to page 0 and rebuilds the feed, the filters and MyTeamList, and LoadingMoreData appends
 * further pages while CanLoadMoreData holds. Messages subscribed in OnPushed and dropped in
 * OnPoped trigger refreshes or navigation when other screens save, publish, delete or pick
 * options. The remaining commands open drop-down menus and action sheets whose entries point back
 * at other commands here, call the follow-up, team and chat services, and navigate to related
 * screens, with Case as the state they all share.
 */
using PostOp.Shared.Models;
using PostOp.Shared.Messages;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Collections.ObjectModel;
using AddMemberInviteDto = PostOp.Shared.Models.TeamPatient;

namespace PostOp.Shared.ViewModels
{
	public class PatientDetailViewModel : RoutableBaseViewModel
	{
		/// <summary>
		/// Page size for the feed; pageSize starts from it and is sent with every page request.
		/// </summary>
		protected static readonly int defaultPageSIze = 10;
		IDoctorFollowupService followupService;
		PostOp.Shared.Services.IDoctorChatService dcService;
		PostOp.Shared.Services.IDoctorWorkLogService worklogService;
		PostOp.Shared.Services.IDoctorTeamService doctorTeamService;
		protected int pageSize = defaultPageSIze;
		/// <summary>
		/// Zero-based index of the next feed page to request; Refresh resets it to 0 and
		/// LoadingMoreData advances it only when a page came back with items.
		/// </summary>
		protected int pageIdx;
		/// <summary>
		/// Set only by Route; when true and no filter is chosen yet, Refresh picks the category
		/// whose Ename is "unread" as the default.
		/// </summary>
		protected bool? isRead;

		ObservableCollection<CaseDynamic> viewModelList;
		ObservableCollection<Team> myTeamList;
		Case @case;
		Task<Case> caseTask;
		PatientDetailCategory filter;
		List<PatientDetailCategory> filters;
		Func<Tuple<double, double>> moreButtonPosDelegate;
		Func<Tuple<double, double>> filterButtonPosDelegate;

		public PatientDetailViewModel () : base ()
		{
			// The two collections start empty and are cleared and refilled in place by Refresh and
			// LoadingMoreData, while Filters is replaced with a new list by Refresh.
			ViewModelList = new ObservableCollection<PostOp.Shared.Models.CaseDynamic> ();
			MyTeamList=new ObservableCollection<Team>();
			Filters = new List<PatientDetailCategory>();
		}

		/// <summary>
		/// Resolves the service from ObjectContainer on first use and keeps it in the field; being
		/// virtual, a subclass can supply another instance.
		/// </summary>
		protected virtual IDoctorFollowupService FollowupService {
			get { 
				if (followupService != null) {
					return followupService;
				}

				followupService = ObjectContainer.Resolve<IDoctorFollowupService> ();

				return followupService;
			}
		}



		public PostOp.Shared.Services.IDoctorChatService DCService {
			get {
				if (dcService == null) {
					dcService = ObjectContainer.Resolve<PostOp.Shared.Services.IDoctorChatService> ();
				}
				return dcService;
			}
		}
		public PostOp.Shared.Services.IDoctorWorkLogService WorklogService {
			get {
				if (worklogService == null) {
					worklogService = ObjectContainer.Resolve<PostOp.Shared.Services.IDoctorWorkLogService> ();
				}
				return worklogService;
			}
		}

		/// <summary>
		/// Returns the field when it holds an instance, otherwise resolves from ObjectContainer;
		/// the resolved value is not stored here, so each access without a set field resolves
		/// again.
		/// </summary>
		protected virtual  PostOp.Shared.Services.IDoctorTeamService DoctorTeamService {
			get {
				if (doctorTeamService!=null) {
					return doctorTeamService;
				}
				return Mirolor.XCore.ObjectContainer.Resolve<PostOp.Shared.Services.IDoctorTeamService>();
			}
		}



		public override void Init ()
		{
			base.Init ();
		}


		/// <summary>
		/// Expects the argument to be a Task&lt;Case&gt;; any other type leaves CaseTask null. The
		/// case itself is awaited later, in ReLoad, on first appearance.
		/// </summary>
		public override void Init<TArg> (TArg arg)
		{
			base.Init (arg);

			CaseTask = arg as Task<Case>;
			Init ();
		}

		/// <summary>
		/// Forwards only the first argument down to Init&lt;TArg&gt;, so callers with two or three
		/// arguments must still pass the Task&lt;Case&gt; first.
		/// </summary>
		public override void Init<TArg1, TArg2> (TArg1 arg1, TArg2 arg2 = default(TArg2))
		{
			base.Init<TArg1, TArg2> (arg1, arg2);
			Init<TArg1> (arg1);
		}

		/// <summary>
		/// Chains down to the two-argument overload, which reaches Init&lt;TArg&gt; with arg1.
		/// </summary>
		public override void Init<TArg1, TArg2, TArg3> (TArg1 arg1, TArg2 arg2, TArg3 arg3)
		{
			base.Init<TArg1, TArg2, TArg3> (arg1, arg2, arg3);
			Init<TArg1, TArg2> (arg1, arg2);
		}


		/// <summary>
		/// Every subscription made here has a matching Unsubscribe with the same message type and
		/// name in OnPoped; a new subscription needs both, or it stays registered after the page is
		/// popped.
		/// </summary>
		public override void OnPushed ()
		{
			base.OnPushed ();

			// The choices of the more-operations screen.
			MessagingService.Subscribe<MoreMessage> (this, MoreMessage.PhoneCall, s => CallCommand.Execute (null));
			MessagingService.Subscribe<MoreMessage> (this, MoreMessage.PatientStopFollowup, async s => {
				await NavigationService.PushAsync<StopFupViewModel, Case> (Case);
			});
			// Toggles special attention through SetFocus; the Case sent with the message is not
			// used.
			MessagingService.Subscribe<MoreMessage, Case> (this, MoreMessage.PatientSpecialFollow, async (s, c) => {
				await SetFocus ();
			});

			// Refreshes first and only then returns to this page, with the loading indicator
			// covering both steps.
			MessagingService.Subscribe<FollowupMessage> (this, "PublishSucess", async t => {
				DialogService.ShowLoading ();
				await Refresh ();
				await NavigationService.PopToAsync<PatientDetailViewModel>(this,true);
				DialogService.HideLoading ();
			});
			MessagingService.Subscribe<FollowupItemMessage> (this, "DoctorSaveFeedback", async e => {
				await Refresh ();
			});
			MessagingService.Subscribe<HandlingMessage,string> (this, "Refresh", (sender,str) => {
				Refresh(true);
			});
			MessagingService.Subscribe<PushMessage> (this, PushMessage.PatientDoTask, async s => {
				await Refresh ();
			});
			MessagingService.Subscribe<PushMessage> (this, PushMessage.PatientComment, async s => {
				await Refresh ();
			});
			// Unlike PublishSucess, returns to this page before showing the loading indicator and
			// refreshing.
			MessagingService.Subscribe<FollowupMessage> (this, "DeleteTemplate", async s => {
				await NavigationService.PopToAsync<PatientDetailViewModel>(this,true);
				DialogService.ShowLoading ();
				await Refresh ();
				DialogService.HideLoading ();
			});
			MessagingService.Subscribe<CaseMessage>(this,"InfoChanged",async s=>{
				await Refresh ();
			});
			MessagingService.Subscribe<MoreMessage>(this, MoreMessage.PatientGroupSelected, async s => {
				await NavigationService.PushAsync<SelectGroupViewModel, Case> (Case);
			});
			// Same order as DeleteTemplate: return to this page, then refresh under the loading
			// indicator.
			MessagingService.Subscribe<FollowupMessage> (this, "SaveDraft", async e=>{
				await NavigationService.PopToAsync<PatientDetailViewModel>(this,true);
				DialogService.ShowLoading ();
				await Refresh();
				DialogService.HideLoading ();

			});
		}

		public override void OnPoped ()
		{
			base.OnPoped ();

			MessagingService.Unsubscribe<MoreMessage> (this, MoreMessage.PhoneCall);
			MessagingService.Unsubscribe<MoreMessage> (this, MoreMessage.PatientStopFollowup);
			MessagingService.Unsubscribe<MoreMessage, Case> (this, MoreMessage.PatientSpecialFollow);

			MessagingService.Unsubscribe<FollowupMessage> (this, "PublishSucess");
			MessagingService.Unsubscribe<FollowupItemMessage> (this, "DoctorSaveFeedback");
			MessagingService.Unsubscribe<HandlingMessage,string> (this, "Refresh");
			MessagingService.Unsubscribe<PushMessage> (this, PushMessage.PatientDoTask);
			MessagingService.Unsubscribe<PushMessage> (this, PushMessage.PatientComment);
			MessagingService.Unsubscribe<FollowupMessage> (this, "DeleteTemplate");
			MessagingService.Unsubscribe<CaseMessage> (this, "InfoChanged");
			MessagingService.Unsubscribe<MoreMessage> (this, MoreMessage.PatientGroupSelected);
			MessagingService.Unsubscribe<FollowupMessage> (this, "SaveDraft");
		}

		/// <summary>
		/// Only the first appearance loads: it waits 500 ms, loads the case and first page, waits
		/// another 1000 ms, then clears IsFirstAppear. Until then MoreCommand and FilterCommand
		/// ignore taps.
		/// </summary>
		public override async void OnViewAppearing ()
		{
			base.OnViewAppearing ();

			if (IsFirstAppear) {
				await Task.Delay ( 500);
				await ReLoad ();
				await Task.Delay (1000);
				IsFirstAppear = false;
			}
		}

		async Task ReLoad ()
		{
			// Awaits the task set by Init or Route; a task built by Route yields null when
			// fetching fails, and then nothing loads and Title stays unchanged.
			Case = await CaseTask;

			if (Case == null) {
				return;
			}

			Title = Case.PatientName;

			// Passes false because the case was just obtained, so it is not fetched a second time.
			await Refresh (false);
		}

		/// <summary>
		/// Refresh the specified refreshCase.
		/// </summary>
		/// <param name="refreshCase">If set to <c>true</c> refresh case.</param>
		async public Task<bool> Refresh (bool refreshCase = true)
		{
			//工作组成员
			List<Team> teams = Case == null ? null : Case.TeamList;
			// teams was read above before the case is re-fetched, so MyTeamList is rebuilt from
			// the TeamList of the case held on entry, not the newly fetched one.
			if (Case == null) {
				return false;
			}
			if (refreshCase) {
				// A null result from GetCase keeps the current Case rather than clearing it.
				var newCase = await FollowupService.GetCase (Case.Id);
				if (newCase != null) {
					Case = newCase;
				}
			}
			// Restarting at page 0 makes LoadingMoreData clear ViewModelList before adding, so the
			// feed is replaced rather than appended. If that load fails, Filters and MyTeamList
			// stay as they were.
			pageIdx = 0;
			CanLoadMoreData = true;
			var load = await LoadingMoreData ();
			if (!load) {
				
				return false;
			}
			// The default filter is looked up in the Filters fetched by the previous refresh and
			// only after the page load, so it applies to later loads. On the first refresh Filters
			// is still the empty list from the constructor and Filter stays null; SingleOrDefault
			// throws if two categories share the Ename.
			if (Filter == null && isRead.HasValue && isRead.Value) {
				var filer = Filters.SingleOrDefault (c => c.Ename == "unread");

				if (filer != null) {
					Filter = filer;
				}
			}
			else if (Filter == null) {
				var filer = Filters.SingleOrDefault (c => c.Ename == "total");

				if (filer != null) {
					Filter = filer;
				}
			}

			// Replaces the category list with counts for this case; assigning a new list raises
			// change notices for Filters and FilterCommand.
			Filters = await WorklogService.GetCountOfTypeWithDynamicAsync (Case.Id);
			foreach (var item in Filters) {
				// LineStyle 1 marks the "unread" entry, and FilterCommand sets that entry's
				// Seperator flag from it.
				item.LineStyle = item.Ename=="unread"?1:0;
			}
			MyTeamList.Clear ();
			if (teams != null && teams.Count > 0) {
				foreach (var item in teams) {
					MyTeamList.Add (item);
				}
			}


			return true;

		}

		/// <summary>
		/// Fetches page pageIdx of the case's feed with the current filter's Ename, or an empty
		/// string when no filter is set, and appends it to ViewModelList. Any exception shows its
		/// message as a toast and makes the method return false.
		/// </summary>
		private async Task<bool> LoadingMoreData ()
		{
			var ret = false;
			if (Case == null) {
				return false;
			}

			PageableDto<CaseDynamic> DynamicResult = null;

			try {
				DynamicResult = await WorklogService.GetCaseDynamicListAsync (Case.Id, Filter == null ? string.Empty : Filter.Ename, pageIdx, pageSize);

				if (pageIdx == 0) {
					ViewModelList.Clear ();
				}

				// With TotalPages 3: requests for pages 0 and 1 leave CanLoadMoreData true, and
				// the request for page 2 gives 2 + 1 == 3 and stops further loads.
				if (pageIdx + 1 == DynamicResult.TotalPages) {
					CanLoadMoreData = false;
				}

				// pageIdx moves on only when the page had items, so after an empty page the next
				// load asks for the same index again.
				if (DynamicResult.List.Count > 0) {
					pageIdx++;
				}

				foreach (var item in DynamicResult.List) {
					// PhotoItems is rebuilt from scratch: remote picture URLs first, marked not
					// local, then local photos.
					item.PhotoItems = new List<Mirolor.XCore.Services.PhotoItem> ();

					if (item.Pictures != null) {
						foreach (var pItem in item.Pictures) {
							item.PhotoItems.Add (new PhotoItem{ Url = pItem,IsLocal=false});
						}
					}

					// Adds photos still held locally by WorklogAddingViewModel whose ParentId
					// matches this entry's BusinessId.
					var loaclPhotoItems = WorklogAddingViewModel.LocalPhotoItems.Where (c => {
						return c.ParentId == item.BusinessId && c.IsLocal;
					});
					foreach (var lItem in loaclPhotoItems) {
						item.PhotoItems.Add (lItem);
					}

					ViewModelList.Add (item);
				}
				ret = true;
			} catch (WebServiceException ex) {
				DialogService.Toast (ex.Message);
				ret = false;
			} catch (Exception ex) {
				DialogService.Toast (ex.Message);
				ret = false;
			}
			return ret;
		}

		public ObservableCollection<CaseDynamic> ViewModelList {
			set {
				if (viewModelList == value) {
					return;
				}
				viewModelList = value;
				OnPropertyChanged ();
			}
			get {
				return viewModelList;
			}
		}

		public ObservableCollection<Team> MyTeamList {
			set {
				if (myTeamList == value) {
					return;
				}
				myTeamList = value;
				OnPropertyChanged ();
			}
			get {
				return myTeamList;
			}
		}

		/// <summary>
		/// Besides Case itself, raises change notices for four command properties so bindings
		/// re-read them when the case changes.
		/// </summary>
		public Case Case {
			set {
				if (Case == value) {
					return;
				}
				this.@case = value;
				OnPropertyChanged ("AddMoreInfoCommand");
				OnPropertyChanged ("AddWorklogCommand");
				OnPropertyChanged ("TagCommand");
				OnPropertyChanged ("MoreCommand");
				OnPropertyChanged ();
			}
			get {
				return this.@case;
			}
		}

		/// <summary>
		/// Holds the pending case fetch; assigned by Init&lt;TArg&gt; or Route and awaited in
		/// ReLoad.
		/// </summary>
		public Task<Case> CaseTask {

			set {
				if (caseTask == value) {
					return;
				}
				caseTask = value;
				OnPropertyChanged ();
			}
			get {
				return caseTask;
			}
		}

		public string CategoryText {
			get {
				// Shows a fixed label when no filter is selected, otherwise the category's Cname.
				return Filter == null ? "所有" : Filter.Cname;
			}
		}

		/// <summary>
		/// Private; changed by Refresh's default choice and by CategoryChangedCommand. Its setter
		/// also notifies CategoryText so the label follows it.
		/// </summary>
		PatientDetailCategory Filter {
			set {
				if (filter == value) {
					return;
				}
				filter = value;
				OnPropertyChanged ("CategoryText");
				OnPropertyChanged("FilterCommand");
				OnPropertyChanged ();
			}
			get {
				return filter;
			}
		}

		protected List<PatientDetailCategory> Filters {
			set {
				if (filters == value) {
					return;
				}
				filters = value;
				OnPropertyChanged ("FilterCommand");
				OnPropertyChanged ();
			}
			get {
				return filters;
			}
		}

		#region AddMoreInfoCommand

		ICommand addMoreInfoCommand;

		public ICommand AddMoreInfoCommand {
			get {
				// Like the other commands here, created on first access and reused afterwards; it
				// does nothing while Case is null.
				return addMoreInfoCommand ?? (addMoreInfoCommand = new BaseViewModel.Command (() => {
					if (Case == null) {
						return;
					}
					NavigationService.PushAsync <Doctors.PatientEditMoreInfoViewModel, Case> (Case);
				}));
			}
		}

		#endregion

		#region InviteCommand

		ICommand inviteCommand;

		public ICommand InviteCommand {
			get {
				return inviteCommand ?? (inviteCommand = new BaseViewModel.Command (async obj => {

					if (Case == null) {
						return;
					}

					var c = Case;
					// AddMemberInviteDto is an alias of TeamPatient, so the invitation screen gets
					// the team-patient record built from the case plus the case id.
					await NavigationService.PushAsync <InvitationSendingViewModel, AddMemberInviteDto, long> (c.CreateTeamPatient (), c.Id);
				}, 1000));
			}
		}

		#endregion

		#region AddWorklogCommand

		ICommand addWorklogCommand;

		public ICommand AddWorklogCommand {
			get {
				return addWorklogCommand ?? (addWorklogCommand = new BaseViewModel.Command ( () => {
					if (Case == null) {
						return;
					}

					NavigationService.PushAsync<WorklogAddingViewModel, Case> (Case);
				}));
			}
		}

		#endregion

		#region SendMessageCommand

		ICommand sendMessageCommand;

		public ICommand SendMessageCommand {
			get {
				return sendMessageCommand ?? (sendMessageCommand = new BaseViewModel.Command (async () => {

					if (Case == null) {
						return;
					}
					DialogService.ShowLoading ();
					try {
						// Chat opens only after the service confirms it for the case's team and
						// patient; the patient id goes through ToString and long.Parse before both
						// calls.
						var res = DCService.CheckPatientChatAsync(Case.TeamId, long.Parse(Case.PatientId.ToString()));
						if (!await res) {
							DialogService.Toast ("请在患者加入医疗组后进行聊天");
							return;
						}
						// The group is looked up by patient id and team id, in that order, and its
						// detail is passed to the message list screen.
						var rres =  DCService.GetGroupoByTeamId(long.Parse(Case.PatientId.ToString()),Case.TeamId);
						ChatGroupDetail chatGroupDetail = await rres;
						DialogService.HideLoading ();
						await NavigationService.PushAsync<IMMessageListViewModel, ChatGroupDetail>(chatGroupDetail);
					} catch (Exception ex) {
						DialogService.Toast (ex.Message);
					}
				}));
			}
		}

		#endregion

		#region RefreshCommand

		ICommand refreshCommand;

		public ICommand RefreshCommand {
			get {
				// Clears IsRefreshing one second after the refresh finishes; while it is true
				// MoreCommand and FilterCommand ignore taps.
				return refreshCommand ?? (refreshCommand = new BaseViewModel.Command (async obj => {

					await Refresh ();
					await Task.Delay (1000);
					IsRefreshing = false;

				}, 1000));
			}
		}

		#endregion

		#region LoadingMoreDataCommand

		ICommand loadingMoreDataCommand;

		public ICommand LoadingMoreDataCommand {
			get {
				return loadingMoreDataCommand ?? (loadingMoreDataCommand = new BaseViewModel.Command (async obj => {

					// Guarded by CanLoadMoreData, which LoadingMoreData clears on the last page
					// and Refresh sets back to true.
					if (CanLoadMoreData) {
						IsLoadingMoreData = true;

						await LoadingMoreData ();

						IsLoadingMoreData = false;
					}
				}, 1000));
			}
		}

		#endregion


		/// <summary>
		/// Set by the view to report where the more button sits; MoreCommand opens its drop-down at
		/// that position, or at (0, 0) when no delegate is set.
		/// </summary>
		public Func<Tuple<double, double>> GetMoreButtonPosDelegate {
			set {
				if (moreButtonPosDelegate == value) {
					return;
				}

				moreButtonPosDelegate = value;
				OnPropertyChanged ("MoreCommand");
				OnPropertyChanged ();
			}
			get {
				return moreButtonPosDelegate;
			}
		}

		ICommand moreCommand;

		public ICommand MoreCommand {
			get {
				return moreCommand ?? (moreCommand = new BaseViewModel.Command (obj => {
					if (IsRefreshing||IsFirstAppear) {
						return;
					}

					// Each entry fires one of this class's commands when chosen; only the last
					// entry has Seperator turned off.
					var dList = new List<DropDownConfig> {
						new DropDownConfig{ Title = "设置工作组",Command = TeamCommand},
						new DropDownConfig{ Title = "删除患者", Command = DeleteCommand },
						new DropDownConfig{ Title = "患者标签", Command = TagCommand },
						new DropDownConfig{ Title = "修改就诊状态", Command = AttendanceStatusCommand },
						new DropDownConfig{ Title = "更多操作", Command = MoreOperationsCommand },
						new DropDownConfig{ Title = "拨打电话", Command = CallCommand,Seperator=false },



					};
					Tuple<double, double> pos = new Tuple<double, double>(0, 0);

					if (GetMoreButtonPosDelegate != null) {
						pos = GetMoreButtonPosDelegate ();
					}
					DialogService.ShowDropDown (dList, pos.Item1, pos.Item2);
				}, 1000));
			}
		}


		ICommand moreOperationsCommand;

		/// <summary>
		/// Opens the more-operations screen (call, group, stop follow-up, special attention) over
		/// this one.
		/// </summary>
		public ICommand MoreOperationsCommand {
			get {
				return moreOperationsCommand ?? (moreOperationsCommand = new BaseViewModel.Command (async obj => {
					if (Case == null) {
						return;
					}
					await NavigationService.PushModalAsync<MoreOperationsViewModel, Case> (Case);
				}, 1000));
			}
		}

		/// <summary>
		/// Turns the doctor's special attention on the case on or off.
		/// </summary>
		async Task SetFocus ()
		{
			if (Case == null) {
				return;
			}
			try {
				// The new value is the opposite of IsFavorite; the local flag changes only after
				// the service call returns, so a failure leaves it as it was. Case.Id is cast to
				// int for the call.
				var focus = !Case.IsFavorite;
				await FollowupService.SetCaseFocusAsync ((int)Case.Id, focus);
				Case.IsFavorite = focus;
				DialogService.Toast (focus ? "已特别关注" : "已取消关注");
				// Broadcasts CaseMessage.InfoChanged so listeners for that message can react.
				MessagingService.Send (CaseMessage.Instance, CaseMessage.InfoChanged);
			} catch (Exception ex) {
				DialogService.Toast (ex.Message);
			}
		}

		#region TeamCommand

		ICommand teamCommand;

		public ICommand TeamCommand {
			get {
				return teamCommand ?? (teamCommand = new BaseViewModel.Command (async obj => {

					var dList = new List<DropDownConfig> ();


					// One entry per team in MyTeamList, each carrying the Team as DataContext for
					// TransferTeamCommand; with no teams the sheet opens with no entries.
					foreach (var item in MyTeamList) {
						dList.Add (new DropDownConfig{ Title = item.Name, Command = TransferTeamCommand, DataContext = item});

					}
					// The last entry gets no separator.
					if (dList.LastOrDefault () != null) {
						dList.LastOrDefault ().Seperator = false;
					}
					await DialogService.ShowActionSheet (dList,"请选择工作组");

				}, 1000));
			}
		}

		#endregion

		#region TransferTeamCommand

		ICommand transferTeamCommand;

		public ICommand TransferTeamCommand {
			get {
				return transferTeamCommand ?? (transferTeamCommand = new BaseViewModel.Command (async obj => {

					if (Case == null) {
						return;
					}

					// Any parameter that is not a Team is ignored.
					Team team = obj as Team;
					if (team != null) {
						try {
							DialogService.ShowLoading ();
							var res = await FollowupService.TransferTeamAsync (Case.Id, team.Id);
							// After the transfer, sends the "Transfer" case message, refreshes
							// this page, then shows the text the service returned.
							MessagingService.Send (CaseMessage.Instance, "Transfer");
							await Refresh ();
							DialogService.Toast (res);
						} catch (Exception ex) {
							DialogService.Toast (ex.Message);
						}				
					}

				}, 1000));
			}
		}

		#endregion

		#region CallCommand

		ICommand callCommand;

		public ICommand CallCommand {
			get {
				return callCommand ?? (callCommand = new BaseViewModel.Command (async obj => {

					if (Case == null) {
						return;
					}
					// Only a null number is rejected here; dialing happens only after the user
					// confirms, with "+86" put in front of the stored number.
					if(Case.PatientMobile==null){
						DialogService.ShowError("患者号码为空");
						return;
					}
					

						DialogService.Confirm (new ConfirmConfig { 
							Title ="将使用您的手机给患者拨打电话",
							Message = Case.PatientMobile,
							OkText = "拨打",
							CancelText = "取消",
							OnConfirm = isAccept => {
								if (isAccept) {
									var phoneService = ObjectContainer.Resolve<IPhoneService> ();
									phoneService.DialNumber ("+86" + Case.PatientMobile);
								}
							}
						});

				}, 1000));
			}
		}
		#endregion

		#region DeleteCommand

		ICommand deleteCommand;

		public ICommand DeleteCommand {
			get {
				return deleteCommand ?? (deleteCommand = new BaseViewModel.Command (async obj => {

					if (Case == null) {
						return;
					}

					var result = await DialogService.ConfirmAsync ("删除病历会删除该患者所有信息！", string.Empty, "确定", "取消");
					if (!result) {
						return;
					}

					try {
						DialogService.ShowLoading ();
						// 调接口
						await FollowupService.DeleteCaseAsync (Convert.ToInt32 (Case.Id));
						DialogService.Toast ("删除成功");

						// Notifies listeners with the "Delete" case message before leaving this
						// page.
						MessagingService.Send (CaseMessage.Instance, "Delete");

						await NavigationService.PopAsync ();
					} catch (Exception ex) {
						DialogService.Toast (ex.Message);
					}
				}, 1000));
			}
		}

		#endregion

		#region TagCommand

		ICommand tagCommand;

		public ICommand TagCommand {
			get {
				return tagCommand ?? (tagCommand = new BaseViewModel.Command (obj => {
					if (Case == null) {
						return;
					}
					NavigationService.PushAsync<CaseTagsViewModel, Case>(Case);
				}, 1000));
			}
		}

		#endregion

		#region AttendanceStatusCommand

		ICommand attendanceStatusCommand;

		public ICommand AttendanceStatusCommand {
			get {
				return attendanceStatusCommand ?? (attendanceStatusCommand = new BaseViewModel.Command (async obj => {
					if (Case == null) {
						return;
					}
					// Each entry carries the AttendanceStatus value that
					// UpdateCaseAttendanceStatusCommand unboxes from its parameter.
					var dList = new List<DropDownConfig> {
						new DropDownConfig{ Title = "门诊", Command = UpdateCaseAttendanceStatusCommand,DataContext = AttendanceStatus.Clinic},
						new DropDownConfig{ Title = "在院", Command = UpdateCaseAttendanceStatusCommand,DataContext = AttendanceStatus.Admission},
						new DropDownConfig{ Title = "出院", Command = UpdateCaseAttendanceStatusCommand, DataContext =  AttendanceStatus.Discharged}
					};

					await DialogService.ShowActionSheet(dList,"请选择患者就诊状态");

				}, 1000));
			}
		}

		#endregion

		#region UpdateCaseAttendanceStatusCommand

		ICommand updateCaseAttendanceStatusCommand;

		public ICommand UpdateCaseAttendanceStatusCommand {
			get {
				return updateCaseAttendanceStatusCommand ?? (updateCaseAttendanceStatusCommand = new BaseViewModel.Command (async obj => {
					// Unboxes the parameter directly, so a null or non-AttendanceStatus parameter
					// throws before the try block.
					var status = (PostOp.Shared.Models.AttendanceStatus)obj;

					try {
						DialogService.ShowLoading ();
						var res = await DoctorTeamService.UpdateCaseAttendanceAsync ((int)Case.Id, status);

						// Case.AttendanceStatus is set locally only after the server call
						// succeeds, then "AttendanceChanged" is broadcast.
						Case.AttendanceStatus = status;

						MessagingService.Send (Messages.CaseMessage.Instance, "AttendanceChanged");

						DialogService.Toast (res);
					} catch (Exception ex) {
						DialogService.Toast (ex.Message);
					}

				}, 1000));
			}
		}

		#endregion

		/// <summary>
		/// Filter button counterpart of GetMoreButtonPosDelegate, read by FilterCommand for the
		/// drop-down position.
		/// </summary>
		public Func<Tuple<double, double>> GetFilterButtonPosDelegate {
			set {
				if (filterButtonPosDelegate == value) {
					return;
				}

				filterButtonPosDelegate = value;
				OnPropertyChanged ("FilterCommand");
				OnPropertyChanged ();
			}
			get {
				return filterButtonPosDelegate;
			}
		}

		ICommand filterCommand;

		public ICommand FilterCommand {
			get {
				return filterCommand ?? (filterCommand = new BaseViewModel.Command (obj => {
					if (IsRefreshing||IsFirstAppear) {
						return;
					}
					// The filter menu opens only once Filters has been filled by a refresh that
					// succeeded.
					if (Filters == null || Filters.Count == 0) {
						return;
					}

					// One entry per category, showing its Num as detail and handing the category
					// to CategoryChangedCommand.
					var dList = Filters.Select (c => {
						return new DropDownConfig {
							Title = c.Cname,
							Detail = c.Num.ToString (),
							Command = CategoryChangedCommand,
							Seperator = c.LineStyle != 0,
							DataContext = c
						};
					}).ToList ();

					Tuple<double, double> pos = new Tuple<double, double>(0, 0);

					if (GetFilterButtonPosDelegate != null) {
						pos = GetFilterButtonPosDelegate ();
					}

					DialogService.ShowDropDown (dList, pos.Item1, pos.Item2);

				}, 1000));
			}
		}

		#region CategoryChangedCommand

		ICommand categoryChangedCommand;

		public ICommand CategoryChangedCommand {
			get {
				return categoryChangedCommand ?? (categoryChangedCommand = new BaseViewModel.Command (async obj => {

					var category = obj as PatientDetailCategory;
					// Tapping the current category does nothing; otherwise the new filter is set
					// first so Refresh reloads page 0 with its Ename.
					if (Filter != null && Filter == category) {
						return;
					}

					Filter = category;

					DialogService.ShowLoading (string.Empty, default(MaskType));
					await Refresh ();
					DialogService.HideLoading ();

				}, 1000));
			}
		}

		#endregion

		#region FollowupCommand

		ICommand followupCommand;

		public ICommand FollowupCommand {
			get {
				return followupCommand ?? (followupCommand = new BaseViewModel.Command (async obj => {
					try {
						if (Case == null) {
							return;
						}
						// Cases whose follow-up is in Adding or Deleted state go straight to plan
						// editing; others fetch the instance template and open its preview.
						if (Case.InstanceStatus== Models.FollowupStatus.Adding||Case.InstanceStatus== Models.FollowupStatus.Deleted) {
							await NavigationService.PushAsync <CustomPlanViewModel, Models.Case,bool>(Case,false,true);
							return;
						}
						DialogService.ShowLoading ();
						var instanceTemplate = await FollowupService.GetInstanceTemplate (Case.Id);
						await NavigationService.PushAsync <TemplatePreviewViewModel, FollowupTemplate, Case, bool> (instanceTemplate, Case, true, true);
						DialogService.HideLoading ();
					} catch (Exception ex) {
						DialogService.Toast (ex.Message);
					}
				}, 1000));
			}
		}

		#endregion

		#region TappedCommand

		ICommand tappedCommand;

		public ICommand TappedCommand {
			get {
				return tappedCommand ?? (tappedCommand = new BaseViewModel.Command (async obj => {
					if (Case == null) {
						return;
					}

					try {
						var dynamic = obj as CaseDynamic;
						if (dynamic == null || string.IsNullOrEmpty (dynamic.RouteName)) {
							return;
						}

						// BusinessId is passed under both taskId and handlingRecordId, so
						// whichever screen RouteName resolves to can read the key it expects.
						var param = new Dictionary<string,object> {
							{ "taskId", dynamic.BusinessId },
							{ "handlingRecordId", dynamic.BusinessId },
							{ "case", Case }
						};

						await NavigationService.RouteAsync (dynamic.RouteType, dynamic.RouteName, param);
					} catch (Exception ex) {
						DialogService.ShowError (ex.Message);
					}

				}, 1000));
			}
		}

		#endregion

		/// <summary>
		/// Route entry point: params[0] must be a boxed long case id and params[1] a boxed bool, or
		/// the casts throw. The fetch runs through Task.Run and any error becomes a null case,
		/// which ReLoad then treats as nothing to show.
		/// </summary>
		public override void Route (params object[] @params)
		{
			var caseId = (long)@params [0];
			isRead = (bool)@params [1];
			CaseTask = Task.Run (async () => {
				try {
					return await FollowupService.GetCase (caseId);
				} catch {
					return null;
				}
			});
		}
	}
}
