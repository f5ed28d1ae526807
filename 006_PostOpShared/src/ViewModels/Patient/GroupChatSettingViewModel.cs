/*
 * Keeps a patient's settings for one group chat. Init fills it once from the ChatGroupDetail it is
 * given: doctors and patients are joined into Members, and the current member's TrueName and
 * DisturbFlag are copied into the two switch properties. Each switch command checks the switch
 * against that member's flag, sends the change through the chat service via UpdateAsync, and then
 * writes the new value back into the member on success. On failure it sets the switch back, so the
 * member stays the last state the server confirmed. ModifyNameCommand passes the same detail on to
 * the nickname page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Shared.ViewModels.Patient
{
    /// <summary>
    /// The patient's settings of a group chat, opened with the group's ChatGroupDetail: the
    /// members, the nickname in the group, showing the true name and not being disturbed. The
    /// page runs a switch's command each time the switch turns; a switch that stands as the
    /// server has it sends nothing.
    /// </summary>
    public class GroupChatSettingViewModel : BaseViewModel
    {
        /// <summary>
        /// Resolved from ObjectContainer on first use and cached; being virtual, a subclass can
        /// return another service.
        /// </summary>
        IPatientChatService pcService;
        protected virtual IPatientChatService PcService
        {
            get { return pcService ?? (pcService = ObjectContainer.Resolve<IPatientChatService>()); }
        }

        ChatGroupDetail chatGroupDetail;
        List<ChatGroupMember> members;
        bool displayTrueName;
        bool disturb;
        ICommand displayTrueNameCommand;
        ICommand disturbSwitchCommand;
        ICommand modifyNameCommand;

        public GroupChatSettingViewModel()
        {
            Title = "群聊设置";
            // Starts empty so bindings never see null; it stays empty when Init gets no
            // ChatGroupDetail.
            Members = new List<ChatGroupMember>();
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument of any other type leaves ChatGroupDetail null, so CurrentMember()
            // returns null and every command does nothing.
            ChatGroupDetail = arg as ChatGroupDetail;
            if (ChatGroupDetail == null)
                return;
            // A null list counts as empty, e.g. 2 doctors and null Patients give a Members of
            // those 2 doctors.
            Members = (ChatGroupDetail.Doctors ?? new List<ChatGroupMember>()).Concat(ChatGroupDetail.Patients ?? new List<ChatGroupMember>()).ToList();
            // Without a current member both switches stay false.
            if (ChatGroupDetail.CurrentMember != null)
            {
                DisplayTrueName = ChatGroupDetail.CurrentMember.TrueName;
                Disturb = ChatGroupDetail.CurrentMember.DisturbFlag;
            }
        }

        public ChatGroupDetail ChatGroupDetail
        {
            get { return chatGroupDetail; }
            set
            {
                // This is a reference comparison, so assigning the same instance raises no
                // PropertyChanged.
                if (chatGroupDetail == value)
                    return;
                chatGroupDetail = value;
                OnPropertyChanged("ChatGroupDetail");
            }
        }

        /// <summary>
        /// The group's doctors, then its patients.
        /// </summary>
        public List<ChatGroupMember> Members
        {
            get { return members; }
            set
            {
                if (members == value)
                    return;
                members = value;
                OnPropertyChanged("Members");
            }
        }

        public bool DisplayTrueName
        {
            get { return displayTrueName; }
            set
            {
                if (displayTrueName == value)
                    return;
                displayTrueName = value;
                OnPropertyChanged("DisplayTrueName");
            }
        }

        public bool Disturb
        {
            get { return disturb; }
            set
            {
                if (disturb == value)
                    return;
                disturb = value;
                OnPropertyChanged("Disturb");
            }
        }

        /// <summary>
        /// Shows the patient's true name in the group, or the nickname, as the switch stands.
        /// </summary>
        public ICommand DisplayTrueNameCommand
        {
            get
            {
                return displayTrueNameCommand ?? (displayTrueNameCommand = new Command(async () =>
                {
                    var member = CurrentMember();
                    // The equality check also covers a switch that was just set back after a
                    // failure, so that turn sends nothing again.
                    if (member == null || member.TrueName == DisplayTrueName)
                        return;
                    // The switch value is taken before the await, so the server call and the write
                    // to the member both use the value that was sent, even if the switch moves
                    // while waiting.
                    var wanted = DisplayTrueName;
                    // The service takes 1 or 0 and the group id as a string; ChatGroup is non-null
                    // here because CurrentMember() checked it.
                    if (await UpdateAsync(() => PcService.UpdateTrueName(wanted ? 1 : 0, ChatGroupDetail.ChatGroup.Id.ToString())))
                        member.TrueName = wanted;
                    else
                        DisplayTrueName = member.TrueName;
                }));
            }
        }

        /// <summary>
        /// Turns the group's notifications off (disturb) or on, as the switch stands.
        /// </summary>
        public ICommand DisturbSwitchCommand
        {
            get
            {
                return disturbSwitchCommand ?? (disturbSwitchCommand = new Command(async () =>
                {
                    var member = CurrentMember();
                    if (member == null || member.DisturbFlag == Disturb)
                        return;
                    var wanted = Disturb;
                    // This works the same way as DisplayTrueNameCommand, but for DisturbFlag.
                    if (await UpdateAsync(() => PcService.UpdateDisturbAsync(wanted ? 1 : 0, ChatGroupDetail.ChatGroup.Id.ToString())))
                        member.DisturbFlag = wanted;
                    else
                        Disturb = member.DisturbFlag;
                }));
            }
        }

        public ICommand ModifyNameCommand
        {
            get
            {
                return modifyNameCommand ?? (modifyNameCommand = new Command(async () =>
                {
                    // Only a member of the group may open the nickname page, which gets the whole
                    // ChatGroupDetail.
                    if (CurrentMember() != null)
                        await NavigationService.PushAsync<ModifyNameViewModel, ChatGroupDetail>(ChatGroupDetail);
                }, 1000));
            }
        }

        ChatGroupMember CurrentMember()
        {
            // Returns null also when the detail has no ChatGroup, because the commands need
            // ChatGroup.Id.
            return ChatGroupDetail == null || ChatGroupDetail.ChatGroup == null ? null : ChatGroupDetail.CurrentMember;
        }

        /// <summary>
        /// Runs the change on the server and shows its answer; false when it failed.
        /// </summary>
        async Task<bool> UpdateAsync(Func<Task<string>> update)
        {
            try
            {
                // The server's answer string is the toast text. Any exception counts as a failure
                // and shows its message, so the commands never see an exception.
                DialogService.Toast(await update());
                return true;
            }
            catch (Exception e)
            {
                DialogService.Toast(e.Message);
                return false;
            }
        }
    }
}
