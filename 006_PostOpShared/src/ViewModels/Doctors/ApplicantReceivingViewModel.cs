/*
 * Shows one team patient's application to a doctor and lets the doctor accept or reject it. Init
 * copies the patient's bed number and dates into separate bindable properties, and OnViewAppearing
 * builds three attendance options and selects the one matching the patient's AttendanceStatus.
 * Confirming first asks the follow-up service for matching cases: with none it creates a new case
 * after a confirmation dialog, otherwise it opens the case association page. Rejecting calls the
 * team service, marks the patient Rejected and pops the page. While the page is pushed, case
 * InfoChanged messages update the applicant's name, sex and age.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PostOp.Shared.ViewModels.Doctors
{
	public class ApplicantReceivingViewModel :BaseViewModel
	{
		/// <summary>
		/// When no service was assigned, the getter asks ObjectContainer on every access, because
		/// the resolved instance is not stored in the field.
		/// </summary>
		protected virtual IDoctorFollowupService DfService3
		{
			get { return dfService3 ?? ObjectContainer.Resolve<IDoctorFollowupService>(); }
			private set
			{
				if (dfService3 == value)
				{
					return;
				}
				dfService3 = value;this.OnPropertyChanged();
			}
		}

		protected virtual IDoctorTeamService DoctorTeamService
		{
			get { return doctorTeamService ?? ObjectContainer.Resolve<IDoctorTeamService>(); }
			private set
			{
				if (doctorTeamService == value)
				{
					return;
				}
				doctorTeamService = value; this.OnPropertyChanged();
			}
		}

		private IDoctorFollowupService dfService3 = null;
		private IDoctorTeamService doctorTeamService = null;

		public ApplicantReceivingViewModel()
		{
			Title = "详细资料";
			// Starting with an empty TeamPatient keeps Applicant non-null, so OnViewAppearing and
			// the commands can read its members even when Init gets no TeamPatient.
			Applicant = new TeamPatient();
		}

		public override void Init<TArg>(TArg arg)
		{
			base.Init(arg);

			// Any other argument type leaves the default empty Applicant and the detail properties
			// unset. The values are copied once, so later edits to BedNum or the dates do not
			// change Applicant.
			if (arg is TeamPatient)
			{
				Applicant = arg as TeamPatient;
				BedNum = Applicant.BedNumber;
				ClinicDate = Applicant.ClinicDate;
				OperationDate = Applicant.OperationDate;
				OperationComplete = Applicant.IsOperation;
				DischargeDate = Applicant.DischargeDate;
				AdmissionDate = Applicant.AdmissionDate;
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<PatientHospitalType> viewModelList;

		/// <summary>
		/// Neither this property nor its field is assigned anywhere in this class.
		/// </summary>
		public List<PatientHospitalType> ViewModelList
		{
			get { return viewModelList; }
			set
			{
				if (viewModelList != value)
				{
					viewModelList = value;
					OnPropertyChanged();
				}
			}
		}




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PatientHospitalType menZTmp;

		/// <summary>
		/// MenZTmp, ZhuYTmp and ChuYTmp hold the three attendance options; OnViewAppearing rebuilds
		/// all three each time the view appears.
		/// </summary>
		public PatientHospitalType MenZTmp
		{
			get { return menZTmp; }
			set
			{
				if (menZTmp != value)
				{
					menZTmp = value;
					OnPropertyChanged();
				}
			}
		}




		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PatientHospitalType zhuYTmp;

		public PatientHospitalType ZhuYTmp
		{
			get { return zhuYTmp; }
			set
			{
				if (zhuYTmp != value)
				{
					zhuYTmp = value;
					OnPropertyChanged();
				}
			}
		}



		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private PatientHospitalType chuYTmp;

		public PatientHospitalType ChuYTmp
		{
			get { return chuYTmp; }
			set
			{
				if (chuYTmp != value)
				{
					chuYTmp = value;
					OnPropertyChanged();
				}
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool outPatient;

		/// <summary>
		/// OutPatient, OutHospital and InHospital are only ever set to true, in OnViewAppearing; a
		/// flag set on an earlier appearance stays true.
		/// </summary>
		public bool OutPatient
		{
			get { return outPatient; }
			set
			{
				if (outPatient != value)
				{
					outPatient = value;
					OnPropertyChanged();
				}
			}
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool outHospital;

		public bool OutHospital
		{
			get { return outHospital; }
			set
			{
				if (outHospital != value)
				{
					outHospital = value;
					OnPropertyChanged();
				}
			}
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool inHospital;

		public bool InHospital
		{
			get { return inHospital; }
			set
			{
				if (inHospital != value)
				{
					inHospital = value;
					OnPropertyChanged();
				}
			}
		}


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string bedNum;
		public string BedNum
		{
			get { return bedNum; }
			set
			{
				// The comparison ignores case, so changing "a12" to "A12" raises no notification
				// and keeps the old casing.
				if (string.Equals(bedNum, value, System.StringComparison.OrdinalIgnoreCase))
				{
					return;
				}
				bedNum = value;
				OnPropertyChanged();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool operationComplete;
		public bool OperationComplete
		{
			get { return operationComplete; }
			set
			{
				if (operationComplete == value)
				{
					return;
				}
				operationComplete = value;
				OnPropertyChanged();
			}
		}

		


		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? clinicDate;
		public DateTime? ClinicDate
		{
			get { return clinicDate; }
			set
			{
				// Nullable Equals treats two nulls as equal, so setting null over null raises no
				// notification; the other date setters work the same way.
				if (clinicDate.Equals(value))
				{
					return;
				}
				clinicDate = value;
				OnPropertyChanged();
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? operationDate;
		public DateTime? OperationDate
		{
			get { return operationDate; }
			set
			{
				if (operationDate.Equals(value))
				{
					return;
				}
				operationDate = value;
				OnPropertyChanged();

			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? dischargeDate;
		public DateTime? DischargeDate
		{
			get { return dischargeDate; }
			set
			{
				if (dischargeDate.Equals(value))
				{
					return;
				}
				dischargeDate = value;
				OnPropertyChanged();

			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? admissionDate;
		public DateTime? AdmissionDate
		{
			get { return admissionDate; }
			set
			{
				if (admissionDate.Equals(value))
				{
					return;
				}
				admissionDate = value;
				OnPropertyChanged();

			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private TeamPatient applicant;

		public TeamPatient Applicant
		{
			get { return applicant; }
			set
			{
				// IsApplying and EditInfoCommand are notified as well, since both read Applicant.
				if (applicant != value)
				{
					applicant = value;
					OnPropertyChanged("IsApplying");
					OnPropertyChanged("EditInfoCommand");
					OnPropertyChanged();
				}
			}
		}

		public bool IsApplying
		{
			// True only for a non-null applicant whose Status is Applying. Status changes made on
			// the applicant object itself raise no notification here.
			get { return Applicant != null && Applicant.Status == TeamPatientStatus.Applying; }
		}

		public override void OnViewAppearing()
		{
			base.OnViewAppearing();

			// Each option starts unselected; exactly one is then selected below, or none when
			// AttendanceStatus is neither Outpatient, Admission nor Discharged.
			MenZTmp = new PatientHospitalType()
			{
				DisplayText = "门诊",
				IsSelected = false,
				Type = PatientEnumType.outpatientservice,

			};

			ZhuYTmp = new PatientHospitalType()
			{
				DisplayText = "在院",
				IsSelected = false,
				Type = PatientEnumType.inhospital,

			};

			ChuYTmp = new PatientHospitalType()
			{
				DisplayText = "出院",
				IsSelected = false,
				Type = PatientEnumType.leavehospital,
			};

			// For an Outpatient applicant, MenZTmp is selected, OutPatient becomes true and oldTmp
			// keeps MenZTmp as the option chosen when the view appeared.
			if (Applicant.AttendanceStatus == AttendanceStatus.Outpatient)
			{
				MenZTmp.IsSelected = true;
				OutPatient = true;
				oldTmp = MenZTmp;
			}
			else if (Applicant.AttendanceStatus == AttendanceStatus.Admission)
			{
				ZhuYTmp.IsSelected = true;
				InHospital = true;

				oldTmp = ZhuYTmp;
			}
			else if (Applicant.AttendanceStatus == AttendanceStatus.Discharged)
			{
				ChuYTmp.IsSelected = true;
				OutHospital = true;

				oldTmp = ChuYTmp;
			}

		}

		async void GotoDetailPage(Case @case)
		{
			// Other listeners get the updated team patient before navigation starts.
			MessagingService.Send(TeamPatientMessage.Instance, TeamPatientMessage.InfoChanged,@case.CreateTeamPatient());

			// Popping back to the applicant list first means the detail page is pushed on top of
			// the list rather than on top of this page.
			await NavigationService.PopToAsync<ApplicantListViewModel>(true);
			await NavigationService.PushAsync<PatientDetailViewModel, Task<Case>, bool, bool>(Task.FromResult(@case), false, true, true);
		}

		/// <summary>
		/// Accepts the team patient.
		/// </summary>
		/// <param name="tmpApplicant">TMP applicant.</param>
		async void AcceptTeamPatient(TeamPatient tmpApplicant)
		{
			try
			{
				// A null applicant returns before the dialog, so nothing is shown.
				if (tmpApplicant == null)
				{
					return;
				}

				var result = await DialogService.ConfirmAsync("接收 " + tmpApplicant.UserName + " " + tmpApplicant.Mobile, "接收并生成新病历", "确定", "取消");

				if (result)
				{
					//接收并生成新病历
					var tmpCase = new Case(tmpApplicant);

					DialogService.ShowLoading("接收中");

					//添加病例
					var @case = await DfService3.AddCaseAsync(tmpCase);

					MessagingService.Send(TeamPatientMessage.Instance, TeamPatientMessage.Added);
					DialogService.ShowSuccess("接收成功");
					// GotoDetailPage is async void and is not awaited, so this method returns as
					// soon as navigation starts.
					GotoDetailPage(@case);
				}
			}
			catch (WebServiceException e)
			{
				DialogService.ShowError(e.Message);
			}
		}

		/// <summary>
		/// Goes to case association page.
		/// </summary>
		/// <param name="tmpApplicant">TMP applicant.</param>
		/// <param name="caseList">Case list.</param>
		void GoToCaseAssociationPage(TeamPatient tmpApplicant, List<Case> caseList)
		{
			try
			{
				// The applicant and the non-empty list of matching cases go to
				// CaseAssociatingViewModel, which decides what happens next.
				NavigationService.PushAsync<CaseAssociatingViewModel, TeamPatient, List<Case>>(tmpApplicant, caseList);
			}
			catch (WebServiceException e)
			{
				DialogService.ShowError(e.Message);
			}
		}

		/// <summary>
		/// Patients the info changed.
		/// </summary>
		/// <param name="msg">Message.</param>
		/// <param name="teamPatient">Team patient.</param>
		void PatientInfoChanged(CaseMessage msg, Case teamPatient)
		{
			// A message without a case is ignored.
			if (teamPatient == null)
			{
				return;
			}

			// Only name, sex and age are copied, the same three fields that EditInfoCommand passes
			// to the editing page.
			Applicant.UserName = teamPatient.PatientName;
			Applicant.Sex = teamPatient.PatientSex;
			Applicant.Age = teamPatient.PatientAge;
		}

		public override void OnPushed()
		{
			base.OnPushed();
			// Subscribing on push and unsubscribing on pop keeps PatientInfoChanged active only
			// while this page is on the navigation stack.
			MessagingService.Subscribe<CaseMessage, Case>(this, CaseMessage.InfoChanged, PatientInfoChanged);
		}

		public override void OnPoped()
		{
			base.OnPoped();

			MessagingService.Unsubscribe<CaseMessage, Case>(this, CaseMessage.InfoChanged);
		}

		private ICommand editInfoCommand;

		/// <summary>
		/// Gets the edit info command.
		/// </summary>
		/// <value>The edit info command.</value>
		public ICommand EditInfoCommand
		{
			get
			{
				if (editInfoCommand == null)
				{
					// The command is created once and reused. Applicant is read when the command
					// runs, so a later Applicant still gets its own values.
					editInfoCommand = new Command((obj) =>
						{
							// A new Case carries only name, sex and age, so the editing page never
							// gets a reference to Applicant itself.
							NavigationService.PushAsync<PatientMoreInfoEditingViewModel, Case>(new Case
							{
								PatientName = Applicant.UserName,
								PatientSex = Applicant.Sex,
								PatientAge = Applicant.Age,
							});
						},1000
					);
				}

				return editInfoCommand;
			}
		}

		private ICommand confirmCommand;

		/// <summary>
		/// Gets the confirm command.
		/// </summary>
		/// <value>The confirm command.</value>
		public ICommand ConfirmCommand
		{
			get
			{
				if (confirmCommand == null)
				{
					confirmCommand = new Command(async (obj) =>
						{
							try
							{
								// Cases are matched by the applicant's Id. For example, zero
								// matches goes to the accept dialog, and two matches opens the
								// association page with both cases.
								var caseList = await DfService3.GetCasesMatchingAsync(Applicant.Id);

								// A null result is treated like an empty list.
								if (caseList == null || caseList.Count <= 0)
								{
									AcceptTeamPatient(Applicant);
								}
								else
								{
									GoToCaseAssociationPage(Applicant, caseList);
								}
							}
							catch (WebServiceException e)
							{
								DialogService.ShowError(e.Message);
							}
						},1000
					);
				}

				return confirmCommand;
			}
		}

		private ICommand rejectCommand;

		/// <summary>
		/// Gets the reject command.
		/// </summary>
		/// <value>The reject command.</value>
		public ICommand RejectCommand
		{
			get
			{
				if (rejectCommand == null)
				{
					rejectCommand = new Command(async (obj) =>
						{
							try
							{
								// Nothing is sent to the server unless the doctor confirms this
								// dialog.
								var result = await DialogService.ConfirmAsync("拒绝接收患者 " + Applicant.UserName + " " + Applicant.Mobile, "拒绝", "确定", "取消");

								if (result)
								{
									DialogService.ShowLoading("正在发送请求");
									// The applicant's DoctorComment is sent together with the Id;
									// a WebServiceException here skips every step below.
									await DoctorTeamService.RejectPatientAsync(Applicant.DoctorComment, Applicant.Id);

									DialogService.ShowSuccess("发送成功");

									// The Rejected status is set only after the server call
									// returns, so a failed call leaves it unchanged.
									Applicant.Status = TeamPatientStatus.Rejected;
									MessagingService.Send(TeamPatientMessage.Instance, TeamPatientMessage.Deleted);

									// The page closes only after the Deleted message has been
									// sent.
									await NavigationService.PopAsync();
								}
							}
							catch (WebServiceException e)
							{
								DialogService.ShowError(e.Message);
							}
						},1000
					);
				}

				return rejectCommand;
			}
		}

		/// <summary>
		/// Written in OnViewAppearing with the option selected for the applicant's attendance
		/// status; this class does not read it.
		/// </summary>
		private PatientHospitalType oldTmp;
	}
}
