/*
 * Backs a private chat settings screen for one chat group. Init takes a ChatGroupDetail and copies
 * its doctors into DoctorList and GroupDoctorCount for binding. The services are resolved from
 * ObjectContainer on first use and then cached. Tapping a doctor opens a doctor detail page.
 * Contacting support starts a support conversation, stores a local IM session for each current
 * chat group that lacks one, then opens the support chat. Deleting messages clears the stored
 * messages of the group held in ChatGroupDetail, so it relies on Init having set that detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Services;
using PostOp.Shared.Models;
using System.Windows.Input;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Shared.ViewModels
{
    public class ChatSettingViewModel : BaseViewModel
    {
        public ChatSettingViewModel()
        {
            Icon = string.Empty;
            Title = "私人聊天设置";
            // Starting with an empty list gives bindings a non-null list before Init runs.
            DoctorList = new List<ChatGroupMember>();
        }

        #region   Field
        /// <summary>
        /// Each service field stays null until its property resolves and caches it on first access.
        /// </summary>
        private IContextService contextService;
        private Mirolor.XCore.Services.IIMStorageService imStorageService;
        private IPatientChatService patientChatService;
        private int groupDoctorCount;
        private List<ChatGroupMember> doctorList;
        private ChatGroupDetail chatGroupDetail;
        private ICommand doctorTappedCommand;
        private ICommand contactCustomerSupportCommand;
        private ICommand deleteAllMessageCommand;

        #endregion

        #region Public Function

        /// <summary>
        /// Virtual, so a subclass can return a different context service instead of the
        /// container's.
        /// </summary>
        protected virtual IContextService ContextService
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

        public Mirolor.XCore.Services.IIMStorageService IMStorageService
        {
            get
            {
                if (imStorageService == null)
                {
                    imStorageService = ObjectContainer.Resolve<Mirolor.XCore.Services.IIMStorageService>();
                }
                return imStorageService;
            }
        }

        protected virtual IPatientChatService PatientChatService
        { get
            {
                if(patientChatService == null)
                {
                    patientChatService = ObjectContainer.Resolve<IPatientChatService>();
                }
                return patientChatService;
            }
            // The setter is private, so only this class can replace the resolved service, and
            // doing so raises change notification.
            private set
            {
                if (patientChatService == value)
                {
                    return;
                }

                patientChatService = value;
                OnPropertyChanged(() => PatientChatService);
            }
        }

        public int GroupDoctorCount
        {
            get { return groupDoctorCount; }
            set
            {
                if (groupDoctorCount == value)
                {
                    return;
                }

                groupDoctorCount = value;
                OnPropertyChanged(() => GroupDoctorCount);
            }
        }

        public List<ChatGroupMember> DoctorList
        {
            get { return doctorList; }
            set
            {
                // The check compares references, so assigning the same list instance again raises
                // no notification even if its contents changed.
                if (doctorList == value)
                {
                    return;
                }

                doctorList = value;
                OnPropertyChanged(()=>DoctorList);
            }
        }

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
                OnPropertyChanged(() => ChatGroupDetail);
            }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // The as cast yields null for any other argument type; the doctor fields then keep
            // their earlier values, which after construction are an empty list and a count of 0.
            ChatGroupDetail = arg as ChatGroupDetail;
            if (ChatGroupDetail != null)
            {
                // Doctors must be non-null here, or Count throws; the count is set before the
                // list.
                GroupDoctorCount = ChatGroupDetail.Doctors.Count();
                DoctorList = ChatGroupDetail.Doctors;
            }
        }

        //点击医生自动跳转到医生详情页 传递医生Id  
        public ICommand DoctorTappedCommand
        {
            get
            {
                // The command is built once and cached in the field, so every read returns the
                // same instance.
                return doctorTappedCommand ??

                       (doctorTappedCommand =
                           new Command(async obj =>
                           {
                               // A tap whose parameter is not a ChatGroupMember does nothing.
                               var groupMember = obj as ChatGroupMember;
                               if (groupMember != null)
                               {
                                   // UserId goes through ToString and int.Parse, so a UserId of 42
                                   // becomes Id 42, while non-numeric or out-of-range text throws.
                                   var goodDoctor = new GoodDoctor
                                   {
                                       Doctor = new Doctor
                                       {
                                           Id = int.Parse(groupMember.UserId.ToString())
                                       },
                                       IsRelative = true
                                   };
                                   await NavigationService.PushAsync<DoctorDetailViewModel, GoodDoctor>(goodDoctor, true);
                               }
                           }, 1000));
            }
        }

        public ICommand ContactCustomerSupportCommand
        {
            get
            {
                return contactCustomerSupportCommand ??

                       (contactCustomerSupportCommand = new Command(async () =>
                       {
                           // The conversation is started for the current patient, and its Data
                           // must be MessageData to continue.
                           var conversation = await PatientChatService.StartSupportConversation(ContextService.CurrentPatient.Id);
                           var conversationData = conversation.Data as MessageData;
                           if (conversationData != null)
                           {
                               var chatGroups = ContextService.CurrentChatGroups;
                               // The lookup list holds only the current user's id, as a string.
                               var ids = new List<string>() { ContextService.CurrentUser.Id.ToString() };
                               foreach (var tmp in chatGroups)
                               {
                                   // A group counts as having a session when a session with
                                   // ThreadId equal to its GroupId comes back. The session saved
                                   // otherwise uses the support ConnectionId as its thread and the
                                   // group's StartTime as its creation time.
                                   if (IMStorageService.GetSessionList(ids, tmp.GroupId).FirstOrDefault(d => d.ThreadId == tmp.GroupId) == null)
                                   {
                                       var sessionStorage = new IMStorageData()
                                       {
                                           MemberIds = ContextService.CurrentUser.Id.ToString(),
                                           SessionType = 1,
                                           SessionThreadId = conversationData.ConnectionId,
                                           CreatedTime = tmp.StartTime
                                       };

                                       IMStorageService.SetSession(sessionStorage, ContextService.CurrentUser.Id,
                                           ContextService.CurrentClientId);
                                   }

                               }
                               // ConnectionId is parsed through its string form, under the same
                               // int.Parse rules as the doctor id.
                               var supportInfo = new SupportInfo()
                               {
                                   SupportId = int.Parse(conversationData.ConnectionId.ToString())
                               };
                               await
                                   NavigationService.PushAsync<PostOp.Shared.ViewModels.Patients.SupportChatViewModel,
                                       SupportInfo>(supportInfo, needPop: true);
                           }
                           else
                           {
                               // When Data is not MessageData, the conversation's own Message is
                               // shown for 3 seconds and no page opens.
                               DialogService.Toast(conversation.Message, duration: 3);
                           }
                       }));
            }
        }

        public ICommand DeleteAllMessageCommand
        {
            get
            {
                return deleteAllMessageCommand ??
                       (deleteAllMessageCommand = new Command(async() =>
                       {
                           try
                           {
                               // Only the confirm choice returns true; cancelling leaves the
                               // messages untouched.
                               var ret = await DialogService.ConfirmAsync("是否清空消息", "消息", "确认", "取消");
                               if (ret)
                               {
                                   // If Init never set ChatGroupDetail, this line throws, and the
                                   // catch below shows that error as a toast.
                                   var threadId = ChatGroupDetail.ChatGroup.GroupId;
                                   IMStorageService.DeleteGroupMessage((int)ContextService.CurrentUser.Id,
                                       threadId);
                                   DialogService.ShowSuccess("成功清除数据", 3);
                               }
                           }
                           catch (Exception ex)
                           {
                               // Any exception from the dialog or storage call is shown as a
                               // 3-second toast instead of leaving the command.
                               DialogService.Toast(ex.Message, duration: 3);
                           }
                       }));
            }
        }

        #endregion
    }
}
