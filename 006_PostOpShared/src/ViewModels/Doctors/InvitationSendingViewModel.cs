/*
 * Drives a doctor-side screen that sends or resends a patient invitation by mobile number,
 * together with a doctor comment and a case id. Init seeds the TeamPatient and case id from
 * navigation arguments, and assigning TeamPatient also refreshes DoctorComment. Both commands
 * validate the mobile number and ask for confirmation. They then call the doctor team service,
 * store the returned record, broadcast it as a TeamPatientMessage and pop the page. OnPushed and
 * OnPoped bracket a CaseMessage subscription so it lasts only while the page is on the navigation
 * stack.
 */
using AutoMapper;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using System;
using System.Diagnostics;
using System.Windows.Input;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// 新WeCare团队-通知专管员-发送邀请的ViewModel
    /// </summary>
    public class InvitationSendingViewModel : BaseViewModel
    {
        /// <summary>
        /// Gets the doctor team service.
        /// </summary>
        /// <value>The doctor team service.</value>
        private IDoctorTeamService doctorTeamService;
        /// <summary>
        /// Returns the assigned service when one is set; otherwise it resolves IDoctorTeamService
        /// from ObjectContainer on every read without storing the result, so the backing field
        /// stays null.
        /// </summary>
        protected virtual IDoctorTeamService DoctorTeamService
        {
            get
            {
                if (this.doctorTeamService != null)
                {
                    return this.doctorTeamService;
                }
                return ObjectContainer.Resolve<IDoctorTeamService>();
            }
            private set
            {
                if (this.doctorTeamService == value)
                {
                    return;
                }
                this.doctorTeamService = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Case id forwarded to both invite calls; it stays 0 unless Init receives a long as its
        /// second argument.
        /// </summary>
        private long caseId;
        private TeamPatient teamPatient;


        /// <summary>
        /// Initializes a new instance of the <see cref="InvitationSendingViewModel"/> class.
        /// </summary>
        public InvitationSendingViewModel()
        {
        }

        #region InitedParams

        public override void Init<TArg1, TArg2>(TArg1 arg1, TArg2 arg2 = default(TArg2))
        {
            base.Init<TArg1, TArg2>(arg1,arg2);
            // A TeamPatient first argument is mapped through AutoMapper with the current field as
            // destination, and the result goes through the property setter so DoctorComment is
            // refreshed as well.
            if (arg1 is TeamPatient)
                this.TeamPatient = Mapper.Map<TeamPatient, TeamPatient>(arg1 as TeamPatient, this.teamPatient);
            if(arg2 is long)
            {
                // The long is recovered by round-tripping through its text, e.g. 42L becomes "42"
                // and parses back to 42.
                this.caseId = long.Parse(arg2.ToString());
            }
        }
        #endregion

        #region Properties

        public TeamPatient TeamPatient
        {
            get
            {
                return this.teamPatient;
            }
            set
            {
                if (this.teamPatient == value)
                    return;
                this.teamPatient = value;
                OnPropertyChanged();
                // If the new value is null, reading Status throws, and the catch shows that
                // exception's message instead of letting the setter fail.
                try
                {
                    string comment = string.Empty;
                    // A rejected record clears the comment box instead of showing its old comment;
                    // any other status copies DoctorComment from the record, for example after an
                    // invite returns its updated record.
                    if(this.teamPatient.Status != TeamPatientStatus.Rejected)
                    {
                        comment = this.teamPatient.DoctorComment;
                    }
                    this.DoctorComment = comment;
                }
                catch(Exception ex)
                {
                    this.DialogService.ShowError(ex.Message);
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        // 医师的备注信息
        private string doctorComment;

        public string DoctorComment
        {
            get
            {
                return this.doctorComment;
            }
            set
            {
                // Ordinal comparison means a change only in letter case still counts as new and
                // raises PropertyChanged.
                if (string.Equals(this.doctorComment, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.doctorComment = value;
                OnPropertyChanged();
            }
        }
        #endregion

        #region Handlers

        /// <summary>
        /// Handler for "InfoChanged" CaseMessage payloads registered in OnPushed; a null payload
        /// returns at once.
        /// </summary>
        private void PatientInfoChanged(CaseMessage msg, TeamPatient teamPatient)
        {
            if (teamPatient == null)
                return;
        }
        #endregion

        #region Overrides
        public override void OnPushed()
        {
            base.OnPushed();
            // 订阅患者信息改变事件
            this.MessagingService.Subscribe<CaseMessage, TeamPatient>(this, "InfoChanged", this.PatientInfoChanged);

        }
        public override void OnPoped()
        {

            base.OnPoped();
            // Unsubscribes with the same message type and key used in OnPushed, so the handler
            // stops receiving once the page is popped.
            this.MessagingService.Unsubscribe<CaseMessage, TeamPatient>(this, "InfoChanged");
        }
        #endregion

        #region Commands

        /// <summary>
        /// 发送邀请的命令
        /// </summary>
        private ICommand inviteCommand;
        public ICommand InviteCommand
        {
            get
            {
                // The command is built once on first read and then reused from the field.
                return inviteCommand
                    ?? (inviteCommand = new BaseViewModel.Command(async obj =>
                    {
                        // An empty mobile, or one rejected by RegxData.IsMobile, shows an alert
                        // and stops before any confirmation or network call.
                        if (string.IsNullOrEmpty(TeamPatient.Mobile) || !RegxData.IsMobile(this.TeamPatient.Mobile))
                        {
                            this.DialogService.Alert("输入的手机号不正确", "错误", "确定");
                            return;
                        }

                        bool ifConfirm = await this.DialogService.ConfirmAsync(String.Format("向 {0} 发送邀请", TeamPatient.Mobile), "发送邀请", "确定", "取消");
                        if (ifConfirm)
                        {
                            try
                            {
                                this.DialogService.ShowLoading("发送邀请中");
                                // Sends the current mobile, the edited DoctorComment and the case
                                // id taken from Init.
                                var tp = await this.DoctorTeamService.InvitePatientAsync(TeamPatient.Mobile, DoctorComment, caseId);
                                this.DialogService.HideLoading();
                                // Storing the returned record also recomputes DoctorComment
                                // through the TeamPatient setter; the same record is then
                                // broadcast under "InfoChanged" before the page is popped.
                                this.TeamPatient = tp;
                                this.MessagingService.Send<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged", tp);
                                this.DialogService.ShowSuccess("发送邀请成功");
                                this.NavigationService.PopAsync();
                            }
                            catch(WebServiceException wex)
                            {
                                this.DialogService.ShowError(wex.Message);
                            }
                        }
                    }, intervalMillseconds: 1000)); // 响应操作间隔时间
            }
        }

        //重发邀请的命令
        private ICommand reinviteCommand;
        public ICommand ReinviteCommand
        {
            get
            {
                return reinviteCommand
                    ?? (reinviteCommand = new BaseViewModel.Command(async obj =>
                    {
                        if (string.IsNullOrEmpty(TeamPatient.Mobile) || !RegxData.IsMobile(this.TeamPatient.Mobile))
                        {
                            this.DialogService.Alert("输入的手机号不正确", "错误", "确定");
                            return;
                        }
                        // Falls back to a fixed placeholder when the patient has no user name, so
                        // the confirmation text always has a name before the number.
                        string name = string.IsNullOrEmpty(TeamPatient.UserName) ? "无名氏" : TeamPatient.UserName;
                        bool ifReinvite = await this.DialogService.ConfirmAsync(String.Format("向 {0} {1} 发送邀请",name , TeamPatient.Mobile), "重发邀请", "确定", "取消");
                        if (ifReinvite)
                        {
                            try
                            {
                                this.DialogService.ShowLoading("重发邀请中");
                                // Follows the same sequence as InviteCommand but calls
                                // ReinvitePatientAsync and uses resend wording for the loading and
                                // success messages.
                                var tp = await this.DoctorTeamService.ReinvitePatientAsync(TeamPatient.Mobile, DoctorComment, caseId);
                                this.DialogService.HideLoading();
                                this.TeamPatient = tp;
                                this.MessagingService.Send<TeamPatientMessage, TeamPatient>(TeamPatientMessage.Instance, "InfoChanged", tp);
                                this.DialogService.ShowSuccess("重发邀请成功");
                                this.NavigationService.PopAsync();
                            }
                            catch(WebServiceException wex)
                            {
                                this.DialogService.ShowError(wex.Message);
                            }
                        }
                    }, intervalMillseconds: 1000)); // 响应操作间隔时间
            }
        }
        #endregion

    }
}
