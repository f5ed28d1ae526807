/*
 * Builds the messages tab from three sources: chat groups from the chat service, their stored IM
 * sessions, and the first page of portal notices. Init subscribes to IMMessage.RefreshSession,
 * logs in to IM, and then refreshes. Later appearances, the refresh command and every
 * RefreshSession message all rebuild the list. LoadSessionsAsync matches stored sessions to groups
 * by GroupId and fills each session's display fields. CountUnread adds unread chat messages and
 * unread notices into the tab badge. CurrentUser must already be set, because UserId reads its Id
 * for every storage and IM call.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Shared.ViewModels
{
    /// <summary>
    /// The messages tab: the conversations of the user's chat groups (the stored IM sessions,
    /// named from the chat service's groups), the latest notice and the count of what is unread,
    /// shown on the tab. Made with the main page, it logs the user in to the IM service, so
    /// messages arrive while the app runs. Each app asks its own chat and portal services.
    /// </summary>
    public class MessageCenterViewModel : BaseViewModel
    {
        /// <summary>
        /// Only page 0 of this size is requested, so at most 10 notices are seen per refresh.
        /// </summary>
        const int NoticePageSize = 10;

        IContextService contextService;
        /// <summary>
        /// Each service is resolved on first use and then cached in its field.
        /// </summary>
        protected virtual IContextService ContextService
        {
            get { return contextService ?? (contextService = ObjectContainer.Resolve<IContextService>()); }
        }

        IIMStorageService imStorageService;
        protected virtual IIMStorageService IMStorageService
        {
            get { return imStorageService ?? (imStorageService = ObjectContainer.Resolve<IIMStorageService>()); }
        }

        IIMService imService;
        protected virtual IIMService IMService
        {
            get { return imService ?? (imService = ObjectContainer.Resolve<IIMService>()); }
        }

        ObservableCollection<SessionStorage> viewModelList;
        Notice latestNotice;
        int unreadNoticeCount;
        int notReadMessagesCount;
        bool needFollowMe1;
        ICommand refreshCommand;
        ICommand sessionTappedCommand;
        ICommand groupListCommand;
        ICommand noticeCommand;
        ICommand myDoctorCommand;

        public MessageCenterViewModel()
        {
            Title = "消息";
            ViewModelList = new ObservableCollection<SessionStorage>();
        }

        bool IsDoctorApp
        {
            // AppType 0 is the doctor app, any other value the patient app.
            get { return ContextService.AppType == 0; }
        }

        int UserId
        {
            // Throws if CurrentUser is null. The Id is narrowed to int for the storage and IM
            // calls.
            get { return (int)ContextService.CurrentUser.Id; }
        }

        /// <summary>
        /// The conversations, latest first.
        /// </summary>
        public ObservableCollection<SessionStorage> ViewModelList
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

        public Notice LatestNotice
        {
            get { return latestNotice; }
            set
            {
                if (latestNotice == value)
                    return;
                latestNotice = value;
                OnPropertyChanged("LatestNotice");
            }
        }

        public int UnreadNoticeCount
        {
            get { return unreadNoticeCount; }
            set
            {
                if (unreadNoticeCount == value)
                    return;
                unreadNoticeCount = value;
                OnPropertyChanged("UnreadNoticeCount");
            }
        }

        /// <summary>
        /// Unread chat messages and notices together, the tab's badge.
        /// </summary>
        public int NotReadMessagesCount
        {
            get { return notReadMessagesCount; }
            set
            {
                if (notReadMessagesCount == value)
                    return;
                notReadMessagesCount = value;
                OnPropertyChanged("NotReadMessagesCount");
            }
        }

        /// <summary>
        /// The page shows its first-use hints when this turns true.
        /// </summary>
        public bool NeedFollowMe1
        {
            get { return needFollowMe1; }
            set
            {
                if (needFollowMe1 == value)
                    return;
                needFollowMe1 = value;
                OnPropertyChanged("NeedFollowMe1");
            }
        }

        public override async void Init()
        {
            base.Init();
            // Unsubscribing first means that running Init twice does not leave two handlers, which
            // would load the sessions twice per message.
            MessagingService.Unsubscribe<IMMessage>(this, IMMessage.RefreshSession);
            MessagingService.Subscribe<IMMessage>(this, IMMessage.RefreshSession, s => LoadSessionsAsync());
            // IM login comes before the first refresh; a failed login only shows a toast and the
            // refresh still runs.
            await LoginIMAsync();
            await RefreshAsync();
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (IsFirstAppear)
            {
                // On the first appearance Init has already started loading, so only the hint flag
                // is copied from the context here.
                NeedFollowMe1 = ContextService.NeedFollowMe;
                IsFirstAppear = false;
            }
            else
            {
                // Not awaited: the page shows at once while the sessions and notices reload in the
                // background.
                RefreshAsync();
            }
        }

        /// <summary>
        /// Logs the user's IM account in; the messages are stored for the user as they come.
        /// </summary>
        async Task LoginIMAsync()
        {
            try
            {
                var member = IsDoctorApp
                    ? await ObjectContainer.Resolve<IDoctorChatService>().GetUserInfoAsync()
                    : await ObjectContainer.Resolve<IPatientChatService>().GetUserInfoAsync();
                // Without a member or VoIP account there is nothing to register, so IM stays
                // logged out and SenderVoipId is left unchanged.
                if (member == null || string.IsNullOrEmpty(member.VoipAccount))
                    return;
                // Kept on the context as the sender id for messages sent from this device.
                ContextService.SenderVoipId = member.VoipAccount;
                // The sub-account stands for the app's IM key and token, which the app does not
                // hold itself.
                IMService.Register(member.SubAccountSid, member.SubToken, member.VoipAccount, member.VoipPwd,
                    member.SubAccountSid, member.SubToken, null, IMService.GetDefautlCallbacks(UserId));
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public async Task RefreshAsync()
        {
            await LoadSessionsAsync();
            try
            {
                var notices = IsDoctorApp
                    ? await ObjectContainer.Resolve<IDoctorPortalService>().GetPortalNotice(0, NoticePageSize)
                    : await ObjectContainer.Resolve<IPatientPortalService>().GetPortalNotice(0, NoticePageSize);
                // A null page or a null list both count as no notices; LatestNotice is then null.
                var list = notices == null || notices.List == null ? new List<Notice>() : notices.List;
                LatestNotice = list.FirstOrDefault();
                UnreadNoticeCount += list.Count(n => !n.IsRead);
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
            // Runs even when the notice call failed, so the badge still reflects the sessions just
            // loaded.
            CountUnread();
        }

        /// <summary>
        /// One conversation per chat group of the user: the group's stored session (its last
        /// message, date and unread count), named and pictured from the group.
        /// </summary>
        async Task LoadSessionsAsync()
        {
            try
            {
                // The doctor app uses GetGroupInfoAsync and the patient app uses
                // GetAllGroupInfoAsync; both lists are handled the same way.
                var groups = IsDoctorApp
                    ? await ObjectContainer.Resolve<IDoctorChatService>().GetGroupInfoAsync()
                    : await ObjectContainer.Resolve<IPatientChatService>().GetAllGroupInfoAsync();
                groups = groups ?? new List<ChatGroup>();
                // Stored on the context for use outside this view model, even when the list is
                // empty.
                ContextService.CurrentChatGroups = groups;
                // Every group id is passed to storage before the session list is read.
                IMStorageService.InsertSession(UserId, groups.Select(g => g.GroupId).ToList());
                var sessions = new ObservableCollection<SessionStorage>();
                foreach (var session in IMStorageService.GetSessionList(UserId))
                {
                    // Sessions are matched by ThreadId to a group's GroupId. For example, with
                    // groups A and B and stored sessions A, B and C, only A and B are shown, in
                    // storage order.
                    var group = groups.FirstOrDefault(g => g.GroupId == session.ThreadId);
                    if (group == null)
                        continue;
                    session.IsGroup = true;
                    session.Name = group.GroupName;
                    // ChatGroupId keeps the server-side group Id, which SessionTappedCommand needs
                    // to fetch the detail.
                    session.ChatGroupId = group.Id;
                    session.TeamId = group.TeamId;
                    session.LeaderName = group.LeaderName;
                    session.Photo = group.LeaderPhoto;
                    session.DoctorPhotos = group.DoctorPhotos;
                    sessions.Add(session);
                }
                // A new collection replaces the old one in a single assignment, so the view never
                // sees it half filled. On an error the old list stays.
                ViewModelList = sessions;
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
            }
            CountUnread();
        }

        void CountUnread()
        {
            // For example, 3 unread chat messages in storage and 2 unread notices give a badge of
            // 5.
            NotReadMessagesCount = IMStorageService.AllUnreadCount(UserId) + UnreadNoticeCount;
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    IsRefreshing = true;
                    await RefreshAsync();
                    IsRefreshing = false;
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the chat of the tapped conversation.
        /// </summary>
        public ICommand SessionTappedCommand
        {
            get
            {
                return sessionTappedCommand ?? (sessionTappedCommand = new Command(async obj =>
                {
                    var session = obj as SessionStorage;
                    if (session == null)
                        return;
                    try
                    {
                        var detail = IsDoctorApp
                            ? await ObjectContainer.Resolve<IDoctorChatService>().GetGroupInfoById(session.ChatGroupId)
                            : await ObjectContainer.Resolve<IPatientChatService>().GetGroupInfoById(session.ChatGroupId);
                        await NavigationService.PushAsync<IMMessageListViewModel, ChatGroupDetail>(detail);
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand GroupListCommand
        {
            get
            {
                return groupListCommand ?? (groupListCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<GroupListViewModel>();
                }, 1000));
            }
        }

        /// <summary>
        /// Opens the notices; they count as read from then on.
        /// </summary>
        public ICommand NoticeCommand
        {
            get
            {
                return noticeCommand ?? (noticeCommand = new Command(async () =>
                {
                    // The count is cleared and the badge recomputed before the push, so the badge
                    // drops as the notice page opens.
                    UnreadNoticeCount = 0;
                    CountUnread();
                    await NavigationService.PushAsync<MessageListViewModel>();
                }, 1000));
            }
        }

        public ICommand MyDoctorCommand
        {
            get
            {
                return myDoctorCommand ?? (myDoctorCommand = new Command(async () =>
                {
                    // Pushed from either app, without a check of AppType.
                    await NavigationService.PushAsync<MyDoctorListViewModel>();
                }, 1000));
            }
        }
    }
}
