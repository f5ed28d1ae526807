using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The chat of a group in either app, opened with the group's ChatGroupDetail: the doctor's
    /// chat with a patient's group (from the patient detail screen), the patient's chat with the
    /// care team (from the patient's doctors, groups and conversations). The chat list view shows
    /// the stored messages of SessionId once UserList is set; the members are reloaded from the
    /// server when the screen first appears. Each app asks its own chat service.
    /// </summary>
    public class IMMessageListViewModel : BaseViewModel
    {
        private IDoctorChatService dcService;
        private IPatientChatService pcService;
        private IContextService contextService;
        private IIMStorageService imStorageService;
        private IIMService imService;

        private ChatGroupDetail chatGroupDetail;
        private List<ChatGroupMember> userList;
        private List<ChatMember> members;
        private List<IMApplication> imApplications;
        private string sessionId;
        private string senderVoipId;
        private string notifyMessage;
        private long teamId;
        private bool canSendGift;
        private IMApplicationMessage tmpMessageStorage;
        private bool isGiftSendedSuccess;

        private ICommand clearChatRecordsCommand;
        private ICommand settingCommand;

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

        public IPatientChatService PCService
        {
            get
            {
                if (pcService == null)
                {
                    pcService = ObjectContainer.Resolve<IPatientChatService>();
                }
                return pcService;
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

        public IIMService IMService
        {
            get
            {
                if (imService == null)
                {
                    imService = ObjectContainer.Resolve<IIMService>();
                }
                return imService;
            }
        }

        /// <summary>
        /// AppType 0 is the doctor app, any other value the patient app.
        /// </summary>
        bool IsDoctorApp
        {
            get { return ContextService.AppType == 0; }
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
                Members = value == null ? null : value.Select(m => new ChatMember
                {
                    VoipAccount = m.VoipAccount,
                    Name = string.IsNullOrEmpty(m.NickName) || m.TrueName ? m.UserName : m.NickName,
                    Photo = m.UserPhoto,
                    UserType = m.UserType,
                    UserTitle = m.TitleName
                }).ToList();
                OnPropertyChanged("UserList");
            }
        }

        /// <summary>
        /// The members as the chat list view shows their messages: name, photo and title by IM
        /// account.
        /// </summary>
        public List<ChatMember> Members
        {
            get { return members; }
            set
            {
                if (members == value)
                {
                    return;
                }
                members = value;
                OnPropertyChanged("Members");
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
                CanSendGift = value != null && value.Count > 0;
            }
        }

        /// <summary>
        /// The chat offers gifts (the group's IM applications).
        /// </summary>
        public bool CanSendGift
        {
            get { return canSendGift; }
            set
            {
                if (canSendGift == value)
                {
                    return;
                }
                canSendGift = value;
                OnPropertyChanged("CanSendGift");
            }
        }

        /// <summary>
        /// The application message last sent from an IM web page, while its confirmation is due.
        /// </summary>
        public IMApplicationMessage TmpMessageStorage
        {
            get { return tmpMessageStorage; }
            set
            {
                if (tmpMessageStorage == value)
                {
                    return;
                }
                tmpMessageStorage = value;
                OnPropertyChanged("TmpMessageStorage");
            }
        }

        /// <summary>
        /// The server took the application message sent last.
        /// </summary>
        public bool IsGiftSendedSuccess
        {
            get { return isGiftSendedSuccess; }
            set
            {
                if (isGiftSendedSuccess == value)
                {
                    return;
                }
                isGiftSendedSuccess = value;
                OnPropertyChanged("IsGiftSendedSuccess");
            }
        }

        /// <summary>
        /// The user asked not to be shown the confirmation of a sent gift again.
        /// </summary>
        public bool NeedNotShowGiftImage { get; set; }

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
            // An IM web page opened from the chat sends the message it built when it is popped.
            MessagingService.Unsubscribe<IMMessage, Mirolor.XCore.IM.Models.Message>(this, IMMessage.IMApplication);
            MessagingService.Subscribe<IMMessage, Mirolor.XCore.IM.Models.Message>(this, IMMessage.IMApplication, (s, message) => SendApplicationMessage(message));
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

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<IMMessage, Mirolor.XCore.IM.Models.Message>(this, IMMessage.IMApplication);
            if (IMService.CurrentConversationSessionId == SessionId)
            {
                IMService.CurrentConversationSessionId = null;
            }
            if (!string.IsNullOrEmpty(SessionId))
            {
                // The messages that came while the chat was open were read there.
                IMStorageService.ResetUnreadMessage(SessionId);
                MessagingService.Send<IMMessage>(IMMessage.Instance, IMMessage.RefreshSession);
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (!string.IsNullOrEmpty(SessionId))
            {
                // The open conversation is read: no unread count is raised for it meanwhile.
                IMService.CurrentConversationSessionId = SessionId;
                IMStorageService.ResetUnreadMessage(SessionId);
            }
            if (ChatGroupDetail != null && ChatGroupDetail.ChatGroup != null)
            {
                // A name changed in the settings shows on return.
                Title = ChatGroupDetail.ChatGroup.GroupName;
            }
            if (!IsFirstAppear || ChatGroupDetail == null || ChatGroupDetail.ChatGroup == null)
            {
                return;
            }
            try
            {
                // The group is read again, so members who joined since the detail was fetched
                // are in the list.
                var id = ChatGroupDetail.ChatGroup.Id;
                var detail = IsDoctorApp ? await DCService.GetGroupInfoById(id) : await PCService.GetGroupInfoById(id);
                if (detail != null)
                {
                    SetGroup(detail);
                }
                var groupType = (IMGroupType)ChatGroupDetail.ChatGroup.GroupType;
                IMApplications = IsDoctorApp ? await DCService.GetIMApplicationsAsync(groupType) : await PCService.GetIMApplicationsAsync(groupType);
                if (!IsDoctorApp)
                {
                    NotifyMessage = await PCService.GetNotifyMessage(SessionId);
                }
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

        /// <summary>
        /// Sends the message an IM web page built (a gift, for example) to this chat and tells the
        /// server; once it took it, the page confirms the gift unless asked not to.
        /// </summary>
        async void SendApplicationMessage(Mirolor.XCore.IM.Models.Message message)
        {
            var app = IMApplicationMessage.FromMessage(message);
            if (app == null || string.IsNullOrEmpty(SessionId))
            {
                return;
            }
            IsGiftSendedSuccess = false;
            message.SenderId = SenderVoipId;
            message.ReceiverId = SessionId;
            message.SessionId = SessionId;
            // Like the chat view's own application messages: the sender's name first, so the
            // chat shows who gave it.
            var sender = Members == null ? null : Members.FirstOrDefault(m => m.VoipAccount == SenderVoipId);
            message.UserData = (sender == null ? string.Empty : sender.Name) + "|$|" + message.UserData;
            IMService.SendMessage(message, false);
            try
            {
                if (IsDoctorApp)
                {
                    await DCService.SendMessageAsync(SessionId, app.Title, MessageType.Gift);
                }
                else
                {
                    await PCService.SendMessageAsync(SessionId, app.Title, MessageType.Gift);
                }
                TmpMessageStorage = NeedNotShowGiftImage ? null : app;
                IsGiftSendedSuccess = true;
            }
            catch (Exception ex)
            {
                DialogService.Toast(ex.Message);
            }
        }

        /// <summary>
        /// Opens the chat's settings: the doctor's group settings in the doctor app; for the
        /// patient, those of a private chat (one patient with the team's doctors), or those of a
        /// group.
        /// </summary>
        public ICommand SettingCommand
        {
            get
            {
                return settingCommand ?? (settingCommand = new BaseViewModel.Command(async () =>
                {
                    if (ChatGroupDetail == null || ChatGroupDetail.ChatGroup == null)
                    {
                        return;
                    }
                    if (IsDoctorApp)
                    {
                        await NavigationService.PushAsync<Doctors.GroupChatSettingViewModel, ChatGroupDetail>(ChatGroupDetail);
                    }
                    else if (ChatGroupDetail.ChatGroup.GroupType == (int)IMGroupType.OneToMore)
                    {
                        await NavigationService.PushAsync<ChatSettingViewModel, ChatGroupDetail>(ChatGroupDetail);
                    }
                    else
                    {
                        await NavigationService.PushAsync<Patient.GroupChatSettingViewModel, ChatGroupDetail>(ChatGroupDetail);
                    }
                }, 1000));
            }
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
