/*
 * Edits one case and reports it back. Init takes the Case, or creates a new one with id 0. The
 * Case setter hooks the case's PropertyChanged, so attendance edits refresh OutPatient, and on a
 * new case a valid new mobile number is looked up into ExistedCases. Choosing the main diagnosis
 * pushes the disease search. Its "Selected" message, subscribed to while this page is pushed,
 * writes the first code and its title into the case. SaveCommand validates, saves an existing case
 * through ModifyCaseAsync, sends CaseMessage InfoChanged twice and closes the page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Edits a patient's case (name, sex, age, mobile, attendance, operation date, main diagnosis)
    /// and saves it: an existing case is modified; a case without an id (an applicant's, added on
    /// 接收) is not stored. The case goes out as CaseMessage InfoChanged, with it as argument and
    /// without (the case screens listen to that form). Typing a mobile looks up the
    /// cases that number already has (ExistedCases), so the page can warn before a second one.
    /// </summary>
    public class PatientMoreInfoEditingViewModel : BaseViewModel
    {
        /// <summary>
        /// Set by the injecting constructor, or resolved on first use through FollowupService.
        /// </summary>
        IDoctorFollowupService followupService;
        Case @case;
        bool isCaseVisible;
        bool isInvite;
        /// <summary>
        /// Saving is allowed by default, and SaveCommand does nothing while this is false.
        /// </summary>
        bool enableSave = true;
        List<Case> existedCases;
        /// <summary>
        /// The last mobile number looked up, so the same number is never queried twice in a row.
        /// </summary>
        string checkedMobile;
        ICommand saveCommand;
        ICommand selectMainDiseaseCommand;
        ICommand attendanceCommand;

        public PatientMoreInfoEditingViewModel()
        {
            Title = "患者资料";
        }

        public PatientMoreInfoEditingViewModel(IDoctorFollowupService followupService, INavigationService navigationService, IDialogService dialogService, IMessagingService messageService)
            : base(navigationService, dialogService, messageService)
        {
            this.followupService = followupService;
            Title = "患者资料";
        }

        protected virtual IDoctorFollowupService FollowupService
        {
            get { return followupService ?? (followupService = ObjectContainer.Resolve<IDoctorFollowupService>()); }
        }

        public Case Case
        {
            get { return @case; }
            set
            {
                if (@case == value)
                    return;
                // The handler moves from the old case to the new one, so edits to a replaced case
                // no longer reach this view model.
                if (@case != null)
                    @case.PropertyChanged -= CasePropertyChanged;
                @case = value;
                if (@case != null)
                    @case.PropertyChanged += CasePropertyChanged;
                OnPropertyChanged("Case");
                // OutPatient reads the case, so it changes whenever the case does.
                OnPropertyChanged("OutPatient");
            }
        }

        /// <summary>
        /// The case details block is expanded.
        /// </summary>
        public bool IsCaseVisible
        {
            get { return isCaseVisible; }
            set
            {
                if (isCaseVisible == value)
                    return;
                isCaseVisible = value;
                OnPropertyChanged("IsCaseVisible");
            }
        }

        /// <summary>
        /// A new case also invites the patient by the mobile number.
        /// </summary>
        public bool IsInvite
        {
            get { return isInvite; }
            set
            {
                if (isInvite == value)
                    return;
                isInvite = value;
                OnPropertyChanged("IsInvite");
            }
        }

        public bool EnableSave
        {
            get { return enableSave; }
            set
            {
                if (enableSave == value)
                    return;
                enableSave = value;
                OnPropertyChanged("EnableSave");
            }
        }

        /// <summary>
        /// Cases already held for the mobile number typed.
        /// </summary>
        public List<Case> ExistedCases
        {
            get { return existedCases; }
            set
            {
                // There is no equality check, so every lookup raises the change, even one with the
                // same result.
                existedCases = value;
                OnPropertyChanged("ExistedCases");
            }
        }

        /// <summary>
        /// The patient is an outpatient (门诊) rather than in or out of hospital.
        /// </summary>
        public bool OutPatient
        {
            // False while there is no case.
            get { return Case != null && Case.AttendanceStatus == AttendanceStatus.Clinic; }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Any argument that is not a Case starts a new case with id 0. The details block is
            // expanded only for an existing case.
            Case = arg as Case ?? new Case();
            IsCaseVisible = Case.Id != 0;
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // Paired with the Unsubscribe in OnPoped, so selections reach this page only while it
            // is on the navigation stack.
            MessagingService.Subscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "Selected", MainDiseaseSelected);
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<DiseaseMessage, DiseaseMessage.SelectedMessage>(this, "Selected");
        }

        void MainDiseaseSelected(DiseaseMessage sender, DiseaseMessage.SelectedMessage message)
        {
            if (message == null || Case == null)
                return;
            // Only the first non-empty code is kept. ",A01,B02" gives "A01", and no codes give
            // null.
            var code = (message.SelectedCodes ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
            var item = code == null || message.BaseDataList == null ? null : message.BaseDataList.FirstOrDefault(d => d.Id == code);
            Case.FirstDiagnosisCode = code;
            // The title comes from the base data entry with that id. Without such an entry the
            // typed custom names are used, which also covers a custom entry that has no code.
            Case.FirstDiagnosis = item != null ? item.Title : message.CustomNames;
        }

        async void CasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AttendanceStatus")
            {
                OnPropertyChanged("OutPatient");
                return;
            }
            // Mobile lookups are made only for new cases. An existing case's number is not
            // checked.
            if (e.PropertyName != "PatientMobile" || Case.Id != 0)
                return;
            var mobile = Case.PatientMobile;
            if (!RegxData.IsMobile(mobile) || mobile == checkedMobile)
                return;
            // Stored before the await, so further change events for the same number during the
            // lookup do not start another one. After a failure the number stays stored and is not
            // retried.
            checkedMobile = mobile;
            try
            {
                // A null answer is shown as no existing cases.
                ExistedCases = await FollowupService.GetCaseListByMobile(mobile) ?? new List<Case>();
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        public ICommand AttendanceCommand
        {
            get
            {
                return attendanceCommand ?? (attendanceCommand = new Command(t =>
                {
                    // Only a boxed AttendanceStatus is applied, and any other parameter is
                    // ignored. The case's change event then updates OutPatient.
                    if (t is AttendanceStatus)
                        Case.AttendanceStatus = (AttendanceStatus)t;
                }));
            }
        }

        public ICommand SelectMainDiseaseCommand
        {
            get
            {
                return selectMainDiseaseCommand ?? (selectMainDiseaseCommand = new Command(async () =>
                {
                    // Custom entries and search are both enabled for the main diagnosis. The
                    // choice comes back through the "Selected" subscription.
                    var arg = new DiseaseMessage.InitArg { Title = "主要诊断", ItemCategory = "mainDisease", EnableCustom = true, EnableSearch = true };
                    await NavigationService.PushAsync<DiseaseSearchViewModel, DiseaseMessage.InitArg>(arg, true);
                }, 1000));
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    if (!EnableSave)
                        return;
                    if (string.IsNullOrWhiteSpace(Case.PatientName))
                    {
                        DialogService.Alert("请填写患者姓名", "错误", "确定");
                        return;
                    }
                    // The mobile number is required only when the patient is invited. Otherwise it
                    // may be empty or malformed.
                    if (IsInvite && !RegxData.IsMobile(Case.PatientMobile))
                    {
                        DialogService.Alert("请填写正确的手机号码", "错误", "确定");
                        return;
                    }
                    try
                    {
                        DialogService.ShowLoading("正在保存");
                        // A case with id 0 is not sent to the server and goes out as it is. An
                        // existing case is replaced by the server's answer, or kept if that answer
                        // is null.
                        var saved = Case.Id == 0 ? Case : await FollowupService.ModifyCaseAsync(Case);
                        // Loading is hidden on both the success path and the error path, so it
                        // never stays on screen.
                        DialogService.HideLoading();
                        MessagingService.Send(CaseMessage.Instance, CaseMessage.InfoChanged, saved ?? Case);
                        // The second send carries no argument. Both sends go out before the page
                        // is popped.
                        MessagingService.Send(CaseMessage.Instance, CaseMessage.InfoChanged);
                        await NavigationService.PopAsync();
                    }
                    catch (Exception ex)
                    {
                        DialogService.HideLoading();
                        DialogService.Toast(ex.Message);
                    }
                }, 1000));
            }
        }
    }
}
