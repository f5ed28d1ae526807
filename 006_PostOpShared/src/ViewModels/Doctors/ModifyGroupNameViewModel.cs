/*
 * Renames a chat group. Init takes the ChatGroupDetail and prefills Name with the group's current
 * name. SaveCommand sends the trimmed name to the chat service, writes it into the same detail
 * object, shows the server's reply and closes the page.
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
    /// Renames a chat group, opened with the group's ChatGroupDetail; every member sees the new
    /// name from the server, and the open chat and its settings from the detail.
    /// </summary>
    public class ModifyGroupNameViewModel : BaseViewModel
    {
        protected virtual IDoctorChatService ChatService
        {
            get { return ObjectContainer.Resolve<IDoctorChatService>(); }
        }

        ChatGroupDetail chatGroupDetail;
        string name;
        ICommand saveCommand;

        public ModifyGroupNameViewModel()
        {
            Title = "修改群名称";
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Any other argument leaves chatGroupDetail null. Save then fails inside its try block
            // and only shows a toast.
            chatGroupDetail = arg as ChatGroupDetail;
            if (chatGroupDetail != null && chatGroupDetail.ChatGroup != null)
                Name = chatGroupDetail.ChatGroup.GroupName;
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value))
                    return;
                name = value;
                OnPropertyChanged("Name");
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return saveCommand ?? (saveCommand = new Command(async () =>
                {
                    // Names that are empty or only whitespace are refused before any call.
                    // Accepted names are trimmed, so " 骨科组 " is sent as "骨科组".
                    if (string.IsNullOrWhiteSpace(Name))
                    {
                        DialogService.Toast("群名称不能为空");
                        return;
                    }
                    try
                    {
                        var newName = Name.Trim();
                        var result = await ChatService.UpdateGroupName(chatGroupDetail.ChatGroup.Id.ToString(), newName);
                        // Set only after the server call succeeds. Pages holding the same
                        // ChatGroupDetail then see the new name without reloading.
                        chatGroupDetail.ChatGroup.GroupName = newName;
                        // The server's reply text is shown as it comes.
                        DialogService.Toast(result);
                        await NavigationService.PopAsync();
                    }
                    catch (Exception e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
