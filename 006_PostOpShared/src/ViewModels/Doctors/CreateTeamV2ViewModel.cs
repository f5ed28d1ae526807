/*
 * Creates a doctor work group from a name typed by the user. The save command rejects a blank or
 * whitespace-only name, then asks the team service to create the group. It then clears the current
 * user's NotJoinTeam flag and picks the next step from the flag's previous value: it broadcasts a
 * team message if the flag was already false, and opens the team list if it was true.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    public class CreateTeamV2ViewModel : BaseViewModel
    {
        private IDoctorTeamService dtServiceV1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string name;
        private ICommand saveCommand;

        public CreateTeamV2ViewModel()
        {
            Title = "创建工作组";
        }

        /// <summary>
        /// Returns the assigned field when one has been set. Otherwise it resolves the service from
        /// the container on every access and does not store the result.
        /// </summary>
        protected virtual IDoctorTeamService DtServiceV1
        {
            get
            {
                if (dtServiceV1 != null)
                    return dtServiceV1;

                return ObjectContainer.Resolve<IDoctorTeamService>();
            }

            private set
            {
                if (dtServiceV1 == value) return;
                dtServiceV1 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This is resolved from the container on each access, so the current user is read fresh
        /// every time.
        /// </summary>
        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public string Name
        {
            get { return name; }
            set
            {
                if (string.Equals(name, value, StringComparison.Ordinal)) return;

                name = value;
                OnPropertyChanged();
            }
        }

        public ICommand SaveCommand
        {
            get { return saveCommand ?? (saveCommand = new Command(async t =>
            {
                if (string.IsNullOrWhiteSpace(Name))
                {
                    DialogService.Toast("工作组名字不能为空");
                    return;
                }
                try
                {
                    DialogService.ShowLoading("正在创建", MaskType.Black);
                    string teamId = await DtServiceV1.CreateTeamAsync(Name);

                    // The flag is read before it is cleared. Without that order, the branch below
                    // would always see false and always send the message.
                    var notJoinTeam = ContextService.CurrentUser.NotJoinTeam;
                    ContextService.CurrentUser.NotJoinTeam = false;
                    if (!notJoinTeam)
                    {
                        MessagingService.Send<TeamMessage>(TeamMessage.Instance, "CreateTeamSucess");
                    }
                    else
                    {
                        NavigationService.PushAsync<TeamListViewModel>(true);
                    }
                    DialogService.Toast("创建成功");
                   
                }
                catch (Exception ex)
                {
                    DialogService.Toast(ex.Message);
                }

            }, 1000)); }
        }
    }
}
