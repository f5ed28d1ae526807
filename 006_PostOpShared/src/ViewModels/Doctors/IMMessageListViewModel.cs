using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's chat with a patient's group (opened from the patient detail screen with the
    /// group's ChatGroupDetail). The chat list view shows the stored messages of SessionId once
    /// UserList is set; the members are reloaded from the server when the screen first appears.
    /// </summary>
    public class IMMessageListViewModel : BaseViewModel
    {
        private IDoctorChatService dcService;
        private IContextService contextService;
        private IIMStorageService imStorageService;

        private ChatGroupDetail chatGroupDetail;
        private List<ChatGroupMember> userList;
        private List<IMApplication> imApplications;
        private string sessionId;
        private string senderVoipId;
        private string notifyMessage;
        private long teamId;

        private ICommand clearChatRecordsCommand;

        public IDoctorChatService DCService
        {
            get
            {
                if (dcService == null)
                {
                    dcService = ObjectContainer.Resolve<IDoctorChatService>();
                }
                return dcService;
            }
        }

        public IContextService ContextService
        {
            get
            {
                if (contextService == null)
                {
                    contextService = ObjectContainer.Resolve<IContextService>();
                }
                return contextService;
            }
        }

        public IIMStorageService IMStorageService
        {
            get
            {
                if (imStorageService == null)
                {
                    imStorageService = ObjectContainer.Resolve<IIMStorageService>();
                }
                return imStorageService;
            }
        }

        /// <summary>
        /// Set by the page: empties the chat list view after the records were cleared.
        /// </summary>
        public Action ClearData { get; set; }

        /// <summary>
        /// Set by the page: shows the menu built by ClearChatRecordsCommand.
        /// </summary>
        public Action<ActionSheetConfig> ClearChatRecordsDelegate { get; set; }

        public ChatGroupDetail ChatGroupDetail
        {
            get { return chatGroupDetail; }
            set
            {
                if (chatGroupDetail == value)
                {
                    return;
                }
                chatGroupDetail = value;
                OnPropertyChanged("ChatGroupDetail");
            }
        }

        /// <summary>
        /// The group's members (doctors, then patients). The page loads the messages when this is
        /// set.
        /// </summary>
        public List<ChatGroupMember> UserList
        {
            get { return userList; }
            set
            {
                if (userList == value)
                {
                    return;
                }
                userList = value;
                OnPropertyChanged("UserList");
            }
        }

        public List<IMApplication> IMApplications
        {
            get { return imApplications; }
            set
            {
                if (imApplications == value)
                {
                    return;
                }
                imApplications = value;
                OnPropertyChanged("IMApplications");
            }
        }

        /// <summary>
        /// The IM group id of the chat.
        /// </summary>
        public string SessionId
        {
            get { return sessionId; }
            set
            {
                if (sessionId == value)
                {
                    return;
                }
                sessionId = value;
                OnPropertyChanged("SessionId");
            }
        }

        /// <summary>
        /// The current doctor's IM account in this group.
        /// </summary>
        public string SenderVoipId
        {
            get { return senderVoipId; }
            set
            {
                if (senderVoipId == value)
                {
                    return;
                }
                senderVoipId = value;
                OnPropertyChanged("SenderVoipId");
            }
        }

        public string NotifyMessage
        {
            get { return notifyMessage; }
            set
            {
                if (notifyMessage == value)
                {
                    return;
                }
                notifyMessage = value;
                OnPropertyChanged("NotifyMessage");
            }
        }

        public long TeamId
        {
            get { return teamId; }
            set
            {
                if (teamId == value)
                {
                    return;
                }
                teamId = value;
                OnPropertyChanged("TeamId");
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            SetGroup(arg as ChatGroupDetail);
        }

        private void SetGroup(ChatGroupDetail detail)
        {
            ChatGroupDetail = detail;
            if (detail == null || detail.ChatGroup == null)
            {
                return;
            }
            Title = detail.ChatGroup.GroupName;
            SessionId = detail.ChatGroup.GroupId;
            TeamId = detail.ChatGroup.TeamId;
            if (detail.CurrentMember != null)
            {
                SenderVoipId = detail.CurrentMember.VoipAccount;
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (!IsFirstAppear || ChatGroupDetail == null || ChatGroupDetail.ChatGroup == null)
            {
                return;
            }
            try
            {
                // The group is read again, so members who joined since the detail was fetched
                // are in the list.
                var detail = await DCService.GetGroupInfoById(ChatGroupDetail.ChatGroup.Id);
                if (detail != null)
                {
                    SetGroup(detail);
                }
                // A patient's group: one patient with the team's doctors.
                IMApplications = await DCService.GetIMApplicationsAsync(IMGroupType.OneToMore);
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
            var members = new List<ChatGroupMember>();
            if (ChatGroupDetail.Doctors != null)
            {
                members.AddRange(ChatGroupDetail.Doctors);
            }
            if (ChatGroupDetail.Patients != null)
            {
                members.AddRange(ChatGroupDetail.Patients);
            }
            UserList = members;
            IsFirstAppear = false;
        }

        public ICommand ClearChatRecordsCommand
        {
            get
            {
                return clearChatRecordsCommand ?? (clearChatRecordsCommand = new BaseViewModel.Command(() =>
                {
                    if (ClearChatRecordsDelegate == null || string.IsNullOrEmpty(SessionId))
                    {
                        return;
                    }
                    var config = new ActionSheetConfig().Add("清空聊天记录", () =>
                    {
                        try
                        {
                            IMStorageService.DeleteGroupMessage((int)ContextService.CurrentUser.Id, SessionId);
                            if (ClearData != null)
                            {
                                ClearData();
                            }
                            DialogService.ShowSuccess("成功清除数据", 3);
                        }
                        catch (Exception ex)
                        {
                            DialogService.Toast(ex.Message);
                        }
                    });
                    ClearChatRecordsDelegate(config);
                }, 1000));
            }
        }
    }
}
