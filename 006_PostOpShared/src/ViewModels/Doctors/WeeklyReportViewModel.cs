using System;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using System.Threading.Tasks;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
	/// <summary>
	/// 收治周报
	/// </summary>
	public class WeeklyReportViewModel:BaseViewModel
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PostOp.Shared.ViewModels.Doctors.WeeklyReportViewModel"/> class.
		/// </summary>
		public WeeklyReportViewModel ()
		{
			Title = "收治周报";
		}

		private IDoctorWorkLogService doctorWorklogService;

		private IContextService contextService;

		/// <summary>
		/// Gets the doctor worklog service.
		/// </summary>
		/// <value>The doctor worklog service.</value>
		protected virtual IDoctorWorkLogService DoctorWorklogService {
			get { 
				if (this.doctorWorklogService == null) {
					this.doctorWorklogService = ObjectContainer.Resolve<IDoctorWorkLogService> ();
				}
				return doctorWorklogService;
			}
		} 

		/// <summary>
		/// Gets the context service.
		/// </summary>
		/// <value>The context service.</value>
		protected virtual IContextService ContextService {
			get {
				if (this.contextService == null) {
					this.contextService = ObjectContainer.Resolve<IContextService> ();
				}
				return this.contextService;
			}
		}

		private CaseData thisWeek;

		/// <summary>
		/// Gets or sets the this week.
		/// </summary>
		/// <value>The this week.</value>
		public CaseData ThisWeek {
			get {
				return this.thisWeek;
			}
			set {
				if (this.thisWeek == value) {
					return;
				}
				this.thisWeek = value;
				// The command properties are announced as well, so bindings re-read them when the
				// week data changes.
				OnPropertyChanged ("ThisWeekCommand");
				OnPropertyChanged ("MyRankCommand");
				OnPropertyChanged ("ThisWeek");
			}
		}

		private CaseData lastWeek;

		/// <summary>
		/// Gets or sets the last week.
		/// </summary>
		/// <value>The last week.</value>
		public CaseData LastWeek {
			get {
				return this.lastWeek;
			}
			set {
				if (this.lastWeek == value) {
					return;
				}
				this.lastWeek = value;
				OnPropertyChanged ("LastWeekCommand");
				OnPropertyChanged ("MyRankCommand");
				OnPropertyChanged ("LastWeek");
			}
		}

		private bool isThisWeek;

		/// <summary>
		/// Gets or sets a value indicating whether this instance is this week.
		/// </summary>
		/// <value><c>true</c> if this instance is this week; otherwise, <c>false</c>.</value>
		public bool IsThisWeek {
			get {
				return this.isThisWeek;
			}
			set {
				if (this.isThisWeek == value) {
					return;
				}
				this.isThisWeek = value;
				OnPropertyChanged ("MyRankCommand");
				OnPropertyChanged ("IsThisWeek");
			}
		}

		private CaseData current;

		/// <summary>
		/// Gets or sets the current.
		/// </summary>
		/// <value>The current.</value>
		public CaseData Current {
			get {
				return this.current;
			}
			set {
				if (this.current == value) {
					return;
				}
				this.current = value;
				// Current feeds both week commands, so both are re-announced when it changes.
				OnPropertyChanged ("LastWeekCommand");
				OnPropertyChanged ("ThisWeekCommand");
				OnPropertyChanged ("Current");
			}
		}

		private string weekTitle;

		/// <summary>
		/// Gets or sets the week title.
		/// </summary>
		/// <value>The week title.</value>
		public string WeekTitle {
			get {
				return this.weekTitle;
			}
			set {
				// Titles differing only by case count as equal and raise no notification.
				if (String.Equals (this.weekTitle, value, StringComparison.CurrentCultureIgnoreCase)) {
					return;
				}
				this.weekTitle = value;
				OnPropertyChanged ("WeekTitle");
			}
		}

		/// <summary>
		/// Ons the pushed.
		/// </summary>
		public override void OnPushed ()
		{
			base.OnPushed ();
			// Any added case reloads both weeks and resets the view to this week, even when last
			// week was showing. The returned task is not awaited here.
			MessagingService.Subscribe<CaseMessage, Case> (this, CaseMessage.Added, (t1, t2) => {
				Refresh ();
			});
		}

		/// <summary>
		/// Ons the poped.
		/// </summary>
		public override void OnPoped ()
		{
			base.OnPoped ();
			// Unsubscribes the same key used in OnPushed, so a popped page stops reloading on new
			// cases.
			MessagingService.Unsubscribe<CaseMessage, Case> (this, CaseMessage.Added);
		}

		/// <summary>
		/// 可见
		/// </summary>
		public async override void OnViewAppearing ()
		{
			base.OnViewAppearing ();
			if (IsFirstAppear) {
				await FirstLoad ();
				// The flag is cleared after the awaited load, so only the first appearance
				// triggers FirstLoad; later appearances rely on the CaseMessage subscription.
				IsFirstAppear = false;
			}
		}

		/// <summary>
		/// Set to true by the first successful Refresh and never cleared afterwards.
		/// </summary>
		private bool IsDataOk = false;

		/// <summary>
		/// 首次加载
		/// </summary>
		async Task FirstLoad ()
		{
			await Refresh ();
		}

		/// <summary>
		/// Refresh
		/// </summary>
		public async Task<bool> Refresh ()
		{
			bool res = false;
			try {
				// Both weeks load before anything else is set. If either call throws, the catch
				// returns false and IsDataOk keeps its previous value, so on a first failure the
				// week commands do nothing.
				this.LastWeek = await this.DoctorWorklogService.GetLastWeekData ();
				// This reads the backing field, which is filled only because DoctorWorklogService
				// was resolved on the line above.
				this.ThisWeek = await this.doctorWorklogService.GetThisWeekData ();
				// Current is a fresh copy of this week's counts, so the week commands can
				// overwrite its fields without touching ThisWeek or LastWeek. Replacing Current
				// raises its change notification; later field edits in the commands raise none
				// from this view model.
				this.Current = new CaseData ();
				this.Current.CaseCount = new CaseCount () {
					OutPatient = this.ThisWeek.CaseCount.OutPatient,
					AtHospital = this.ThisWeek.CaseCount.AtHospital,
					Followup = this.ThisWeek.CaseCount.Followup,
					LeaveHospital = this.ThisWeek.CaseCount.LeaveHospital
				};
				this.IsThisWeek = true;
				this.WeekTitle = "本周";
				IsDataOk = true;
				res = true;
			} catch (Exception) {
				res = false;
			}
			return res;
		}

		private ICommand lastWeekCommand;

		/// <summary>
		/// Gets the last week command.
		/// </summary>
		/// <value>The last week command.</value>
		public ICommand LastWeekCommand {
			get {
				return this.lastWeekCommand ?? (this.lastWeekCommand = new Command (() => {
					// Until a Refresh succeeds, Current and LastWeek may be null, so the command
					// returns instead of copying counts.
					if (!IsDataOk) return;
					try {
						this.IsThisWeek = false;
						this.WeekTitle = "上周";
						// Copies field by field into Current rather than replacing it. Any
						// exception is shown as a toast.
						this.Current.CaseCount.AtHospital = this.LastWeek.CaseCount.AtHospital;
						this.Current.CaseCount.OutPatient = this.LastWeek.CaseCount.OutPatient;
						this.Current.CaseCount.LeaveHospital = this.LastWeek.CaseCount.LeaveHospital;
						this.Current.CaseCount.Followup = this.LastWeek.CaseCount.Followup;
					} catch (Exception ex) {
						DialogService.Toast (ex.Message); 
					}
				}));
			}
		}

		private ICommand addPatientCommand;

		/// <summary>
		/// Gets the add patient command.
		/// </summary>
		/// <value>The add patient command.</value>
		public ICommand AddPatientCommand {
			get {
				return this.addPatientCommand ?? (this.addPatientCommand = new Command (() => {
					this.NavigationService.PushAsync<AddPatientDataViewModel, AttendanceStatus> (AttendanceStatus.Clinic);
				}));
			}
		}

		private ICommand addPatientCommand1;

		/// <summary>
		/// Gets the add patient command1.
		/// </summary>
		/// <value>The add patient command1.</value>
		public ICommand AddPatientCommand1 {
			get {
				return this.addPatientCommand1 ?? (this.addPatientCommand1 = new Command (() => {
					this.NavigationService.PushAsync<AddPatientDataViewModel, AttendanceStatus> (AttendanceStatus.Admission);
				}));
			}
		}

		private ICommand addPatientCommand2;

		/// <summary>
		/// Gets the add patient command2.
		/// </summary>
		/// <value>The add patient command2.</value>
		public ICommand AddPatientCommand2 {
			get {
				return this.addPatientCommand2 ?? (this.addPatientCommand2 = new Command (() => {
					this.NavigationService.PushAsync<AddPatientDataViewModel, AttendanceStatus> (AttendanceStatus.Discharged);
				}));
			}
		}

		private ICommand thisWeekCommand;

		/// <summary>
		/// Gets the this week command.
		/// </summary>
		/// <value>The this week command.</value>
		public ICommand ThisWeekCommand {
			get {
				return this.thisWeekCommand ?? (this.thisWeekCommand = new Command (() => {
					// Same guard and copy as LastWeekCommand, but from ThisWeek, restoring the
					// counts Refresh set.
					if (!IsDataOk) return;
					try {
						this.IsThisWeek = true;
						this.WeekTitle = "本周";
						this.Current.CaseCount.AtHospital = this.ThisWeek.CaseCount.AtHospital;
						this.Current.CaseCount.OutPatient = this.ThisWeek.CaseCount.OutPatient;
						this.Current.CaseCount.LeaveHospital = this.ThisWeek.CaseCount.LeaveHospital;
						this.Current.CaseCount.Followup = this.ThisWeek.CaseCount.Followup;
					} catch(Exception ex) {
						DialogService.Toast (ex.Message); 
					}
				}));
			}
		}

		private ICommand myRankCommand;

		/// <summary>
		/// Gets the my rank command.
		/// </summary>
		/// <value>The my rank command.</value>
		public ICommand MyRankCommand {
			get {
				return this.myRankCommand ?? (this.myRankCommand = new Command (() => {
					// Passes the stored week data, not Current, together with a flag that is true
					// only for this week.
					if (this.IsThisWeek) {
						this.NavigationService.PushAsync<TreatingDataRankingViewModel, CaseData, bool> (this.ThisWeek, true);
					} else {
						this.NavigationService.PushAsync<TreatingDataRankingViewModel, CaseData, bool> (this.LastWeek, false);
					}
				}));
			}
		}
	}
}
