/*
 * Lets the user change their nickname in a chat group. Init takes a ChatGroupDetail and fills Name
 * from the current member's nickname. UpdateNickName checks the name, sends it through the patient
 * chat service and writes it back into that same ChatGroupDetail. It then broadcasts the new name,
 * shows the server's reply and closes the page. Init must receive a ChatGroupDetail before the
 * command runs, because the command reads ChatGroupDetail without a null check.
 */
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Patients
{
    public class ModifyNameViewModel : BaseViewModel
    {
        #region Fields

        private IPatientChatService pcService;
        private ChatGroupDetail chatGroupDetail;
        private string name;

        #endregion

        #region Ctor
        public ModifyNameViewModel()
        {
            Title = "修改昵称";
            Icon = string.Empty;
        }
        #endregion
        #region Services

        private IPatientChatService PCService
        {
            get
            {
                // The service is resolved from the container on first access and cached, so later
                // calls reuse the same instance.
                if (pcService == null)
                {
                    pcService = ObjectContainer.Resolve<IPatientChatService>();
                }

                return pcService;
            }
        }

        #endregion

        #region Overrides

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // Any other argument type is ignored, which leaves Name null; the command would then
            // stop at its empty-name check.
            var chatDetail = arg as ChatGroupDetail;
            if (chatDetail != null)
            {
                ChatGroupDetail = arg as ChatGroupDetail;
                Name = ChatGroupDetail.CurrentMember.NickName;
            }
        }

        #endregion

        #region Properties

        public ChatGroupDetail ChatGroupDetail
        {
            get
            {
                return chatGroupDetail;
            }

            set
            {
                if (chatGroupDetail == value)
                {
                    return;
                }

                chatGroupDetail = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // The equality check skips the change notification when the value is the same,
                // including null replaced by null.
                if (string.Equals(name, value))
                {
                    return;
                }

                name = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Commands

        private ICommand upDateNickName;

        /// <summary>
        /// The command is built on first access and cached in the backing field, so bindings always
        /// get the same instance.
        /// </summary>
        public ICommand UpdateNickName => upDateNickName ?? (upDateNickName = new Command(async () =>
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                DialogService.Toast("昵称不能为空");
                return;
            }

            // Length counts UTF-16 code units: 10 characters pass and 11 are rejected.
            if (Name.Length > 10)
            {
                DialogService.Toast("字符只能少于10个");
                return;
            }

            try
            {
                var result = await PCService.UpdateNickNameAsync(Name, ChatGroupDetail.ChatGroup.Id.ToString());
                // The local model changes only after the server call succeeds, so a failure keeps
                // the old nickname. The ChatGroupDetail object is the one passed to Init, so
                // whoever passed it sees the new name.
                ChatGroupDetail.CurrentMember.NickName = Name;
                // Subscribers listening on the "ModifyName" key get the new name as the message
                // argument.
                MessagingService.Send(ModifyNameMessage.Instance, "ModifyName", Name);
                DialogService.Toast(result);
                await NavigationService.PopAsync();
            }
            catch (System.Exception ex)
            {
                // Any exception from the update or from navigation is shown as a toast, and the
                // page stays open.
                DialogService.Toast(ex.Message);
            }
        }));

        #endregion
    }
}
