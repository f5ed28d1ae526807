/*
 * Drives the patient management tab of the case list: it shows badge counts for applicants and for
 * specially flagged cases, and opens the related lists for the current team. A static case-select
 * flag on the work log view model switches both the title and the tap behaviour, so the same list
 * can pick a case for a work log instead of opening it. Counts come from two statistics queries
 * that run one after the other. The new-patient badge is raised when a patient applies and cleared
 * once the applicant list has been opened.
 */
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using Mirolor.XCore;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels
{
    public class PatientManagementViewModel : CaseListViewModel
    {
        private long _patientApplyCount;
        private long _specialCaseCount;

        public PatientManagementViewModel()
        {
            // The flag is read only here, so the title stays as set even if the mode changes while
            // the page is alive.
            if (WorklogAddingViewModel.IsCaseSelectMode)
            {
                this.Title = "关联患者";
            }
            else
            {
                this.Title = "患者管理";
            }
            this.Icon = "tab_btn_peop_n.png";
			this.AttendanceStatus = null;
			this.IsFollowup = false;
		}

		protected override async Task OnPatientApplyDoctor()
		{
			// The flag is set before the base call, so the badge appears even if that call fails.
			this.HasNewPatient = true;
			await base.OnPatientApplyDoctor();
		}

		/// <summary>
		/// While a work log waits for its case, the tapped patient's case is handed to it.
		/// </summary>
		protected override async void OnPatientTapped(Case c)
		{
			if (!WorklogAddingViewModel.IsCaseSelectMode)
			{
				base.OnPatientTapped(c);
				return;
			}
			// The case is published under the "Selected" key before the page is popped, and the
			// base tap handler is skipped in this mode.
			MessagingService.Send<CaseMessage, Case>(CaseMessage.Instance, "Selected", c);
			await NavigationService.PopAsync(true);
		}

		bool _HasNewPatient;
		public bool HasNewPatient
		{
			get
			{
				return _HasNewPatient;
			}

			set
			{
				if (_HasNewPatient == value)
					return;
				_HasNewPatient = value;
				OnPropertyChanged("HasNewPatient");
			}
		}

		public long PatientApplyCount
        {
            get
            {
                return _patientApplyCount;
            }
            set {
                if(_patientApplyCount == value)
                {
                    return;
                }
                _patientApplyCount = value;
                OnPropertyChanged("PatientApplyCount");
            }
        }

        public long SpecialCaseCount
        {
            get
            {
                return _specialCaseCount;
            }
            set {
                if(_specialCaseCount == value)
                {
                    return;
                }
                _specialCaseCount = value;
                OnPropertyChanged("SpecialCaseCount");
            }
        }

		ICommand specialAttentionTapped;
		public ICommand SpecialAttentionTapped
		{
			get
			{
				if (specialAttentionTapped == null)
                    specialAttentionTapped = new Command(obj =>
                    {
                        // Code "1" is the same literal passed as the last argument of the
                        // special-case count query below.
                        var secialAttentionCase = new ExtPatientsStatistics() { Code = "1" };
                        // The push is not awaited, so the command returns before navigation
                        // completes.
                        NavigationService.PushAsync<SpecialCaseListViewModel, TeamCaseCount, AttendanceStatus?, bool, PatientsStatistics>(
                        CurrentTeam, null, false, secialAttentionCase);
                    }, intervalMillseconds: 1000);
				return specialAttentionTapped;
			}
		}

		ICommand patientApplyTapped;
		public ICommand PatientApplyTapped
		{
			get
			{
				if (patientApplyTapped == null)
					patientApplyTapped = new Command(async obj =>
					{
                        await NavigationService.PushAsync<ApplicantListViewModel, TeamCaseCount, AttendanceStatus?>(CurrentTeam, null);

                        // The badge is cleared only after the push completes, so if the push
                        // throws, it stays set.
                        HasNewPatient = false;
					}, intervalMillseconds: 1000);
				return patientApplyTapped;
			}
		}

		ICommand createPatientCommand;
		/// <summary>
		/// Opens the form that records a new patient and case.
		/// </summary>
		public ICommand CreatePatientCommand => createPatientCommand ??
			(createPatientCommand = new Command(async obj => await NavigationService.PushAsync<AddPatientDataViewModel>(), intervalMillseconds: 1000));

		ICommand navigateToFollowupListCommand;
		public ICommand NavigateToFollowupListCommand => navigateToFollowupListCommand ??
			(navigateToFollowupListCommand = new Command(obj =>
			{
				NavigationService.PushAsync<PatientListViewModel, TeamCaseCount, AttendanceStatus?, bool>(CurrentTeam, null, true);
			}, intervalMillseconds: 1000));

		ICommand navigateToAttendanceStatusCommand;
		public ICommand NavigateToAttendanceStatusCommand => navigateToAttendanceStatusCommand 
			??(navigateToAttendanceStatusCommand = new Command(obj =>
		{
			// The command parameter must be an AttendanceStatus, because a null or any other type
			// throws when unboxed.
			var attendanceStatus = (AttendanceStatus)obj;
			NavigationService.PushAsync<PatientAttendanceStatusListViewModel, TeamCaseCount, AttendanceStatus?>(
				CurrentTeam, attendanceStatus);
		}, intervalMillseconds: 1000));

		protected override async Task GetTotalAndToadyStatistics()
		{
			// With no current team, team id 0 is queried. When a result is null or lacks the "all"
			// key, the count keeps its previous value.
			var dictionary = await DoctorTeamServiceV2.GetTotalAndToadyStatistics(CurrentTeam == null ? 0 : CurrentTeam.TeamId);
			if (dictionary != null && dictionary.ContainsKey("all"))
				PatientApplyCount = dictionary["all"];

			var dict = await FollowupServiceV2.GetTotalAndToadyStatisticsAsync
				(CurrentTeam == null ? 0 : CurrentTeam.TeamId, null, false, string.Empty, string.Empty, string.Empty, "1");

			if (dict != null && dict.ContainsKey("all"))
				SpecialCaseCount = dict["all"];
		}
	}
}
