/*
 * Shows the settings of one chat group and turns its notifications off or on. Init copies the
 * current member's DisturbFlag into Disturb, the value the switch binds to. DisturbSwitchCommand
 * calls the service only when the two differ; it then writes the new flag back to the member or,
 * on failure, returns the switch to the stored flag. The rename and member pages are pushed only
 * when the detail holds a group.
 */
using System;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's settings of a group chat, opened with the group's ChatGroupDetail: its name
    /// (which the doctor may change), its members and not being disturbed by it. The page runs the
    /// switch's command each time it turns; a switch that stands as the server has it sends
    /// nothing.
    /// </summary>
    public class GroupChatSettingViewModel : BaseViewModel
    {
        protected virtual IDoctorChatService ChatService
        {
            get { return ObjectContainer.Resolve<IDoctorChatService>(); }
        }

        /// <summary>
        /// Set from Init; it is null when the page was pushed with anything other than a
        /// ChatGroupDetail, and HasGroup checks for that.
        /// </summary>
        ChatGroupDetail chatGroupDetail;
        bool disturb;
        ICommand disturbSwitchCommand;
        ICommand modifyGroupNameCommand;
        ICommand membersCommand;

        public GroupChatSettingViewModel()
        {
            Title = "群聊设置";
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            ChatGroupDetail = arg as ChatGroupDetail;
            if (ChatGroupDetail != null && ChatGroupDetail.CurrentMember != null)
                Disturb = ChatGroupDetail.CurrentMember.DisturbFlag;
        }

        public ChatGroupDetail ChatGroupDetail
        {
            get { return chatGroupDetail; }
            set
            {
                if (chatGroupDetail == value)
                    return;
                chatGroupDetail = value;
                OnPropertyChanged("ChatGroupDetail");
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

        bool HasGroup
        {
            get { return ChatGroupDetail != null && ChatGroupDetail.ChatGroup != null; }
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
                    var member = HasGroup ? ChatGroupDetail.CurrentMember : null;
                    // Without a group or a member there is nothing to update. After Init, or after
                    // a revert, the two values match, so the switch change caused by those
                    // assignments sends nothing.
                    if (member == null || member.DisturbFlag == Disturb)
                        return;
                    // The switch value is read once, before the await, so the flag stored
                    // afterwards matches what was sent even if the switch moves meanwhile. For
                    // example, turning the switch on sends 1 with the group id as text and toasts
                    // the service's answer.
                    var wanted = Disturb;
                    try
                    {
                        DialogService.Toast(await ChatService.UpdateDisturbAsync(wanted ? 1 : 0, ChatGroupDetail.ChatGroup.Id.ToString()));
                        member.DisturbFlag = wanted;
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                        // Setting Disturb back to the stored flag moves the switch back; the
                        // command run this triggers returns at once because the values now match.
                        Disturb = member.DisturbFlag;
                    }
                }));
            }
        }

        public ICommand ModifyGroupNameCommand
        {
            get
            {
                return modifyGroupNameCommand ?? (modifyGroupNameCommand = new Command(async () =>
                {
                    if (HasGroup)
                        await NavigationService.PushAsync<ModifyGroupNameViewModel, ChatGroupDetail>(ChatGroupDetail);
                }, 1000));
            }
        }

        public ICommand MembersCommand
        {
            get
            {
                return membersCommand ?? (membersCommand = new Command(async () =>
                {
                    // The members page receives only the group id, not the whole detail.
                    if (HasGroup)
                        await NavigationService.PushAsync<WorkGroupMemberViewModel, long>(ChatGroupDetail.ChatGroup.Id);
                }, 1000));
            }
        }
    }
}
