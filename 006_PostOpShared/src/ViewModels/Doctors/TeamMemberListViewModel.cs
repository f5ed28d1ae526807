/*
 * Shows the doctors of one team and the actions a member can take on it. Init takes the team,
 * whose name becomes the title. Every appearance refetches the members and works out from them
 * whether the signed-in doctor manages the team; that IsAdmin flag is passed on to the member
 * detail page. Rename replaces Team with the team the server returns, and quit leaves the team and
 * pops back. Loading and every command read Team.Id or Team.Name, so Team has to come through Init
 * first.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctors of one team (pushed with the team from the team list), read on every showing. A
    /// doctor opens the member's detail; the team's managers invite more doctors; a member renames
    /// the team or leaves it.
    /// </summary>
    public class TeamMemberListViewModel : BaseViewModel
    {
        Team team;
        ObservableCollection<TeamDoctor> members = new ObservableCollection<TeamDoctor>();
        bool isAdmin;
        ICommand itemSelectedCommand;
        ICommand inviteCommand;
        ICommand renameCommand;
        ICommand quitCommand;

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
            // An argument that is not a Team leaves Team null.
            Team = arg as Team;
        }

        public Team Team
        {
            get { return team; }
            set
            {
                if (team == value)
                    return;
                team = value;
                OnPropertyChanged("Team");
                // The title follows the team, so a rename through RenameCommand also updates the
                // page header.
                Title = team == null ? null : team.Name;
            }
        }

        public ObservableCollection<TeamDoctor> Members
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

        /// <summary>
        /// The signed-in doctor manages the team (its leader or an admin).
        /// </summary>
        public bool IsAdmin
        {
            get { return isAdmin; }
            set
            {
                if (isAdmin == value)
                    return;
                isAdmin = value;
                OnPropertyChanged("IsAdmin");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            await LoadAsync();
        }

        async Task LoadAsync()
        {
            try
            {
                // A null member list is treated as empty, which gives IsAdmin false and an empty
                // Members.
                var list = await TeamService.GetDoctorListByTeamAsync(Team.Id) ?? new List<TeamDoctor>();
                var me = ContextService.CurrentUser;
                // True only when the current user is known and some row is both flagged IsAdmin
                // and has a Doctor whose Id equals the user's. Rows [(doctor 7, admin), (doctor 9,
                // not admin)] give true for user 7 and false for user 9.
                IsAdmin = me != null && list.Any(m => m.IsAdmin && m.Doctor != null && m.Doctor.Id == me.Id);
                Members = new ObservableCollection<TeamDoctor>(list);
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async t =>
                {
                    var member = t as TeamDoctor;
                    // Parameters that are not a TeamDoctor are ignored. The detail page gets the
                    // member, the team and whether the viewer manages it.
                    if (member != null)
                        await NavigationService.PushAsync<MemberDetailViewModel, TeamDoctor, Team, bool>(member, Team, IsAdmin, true);
                }, 1000));
            }
        }

        public ICommand InviteCommand
        {
            get
            {
                return inviteCommand ?? (inviteCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<InviteDoctorViewModel, Team>(Team, true);
                }, 1000));
            }
        }

        public ICommand RenameCommand
        {
            get
            {
                return renameCommand ?? (renameCommand = new Command(async () =>
                {
                    var result = await DialogService.PromptAsync("修改团队名称", "确定", "取消", Team.Name);
                    // A null result or a cancelled prompt changes nothing.
                    if (result == null || !result.Ok)
                        return;
                    // A blank name is rejected here without a server call. Otherwise the name is
                    // trimmed, so "  Ward A " is sent as "Ward A".
                    if (string.IsNullOrWhiteSpace(result.Text))
                    {
                        DialogService.Toast("请输入团队名称");
                        return;
                    }
                    try
                    {
                        // The returned team replaces the current one, which raises Team and
                        // updates Title. On failure Team and the title stay as they were.
                        Team = await TeamService.UpdateTeamAsync(Team.Id, result.Text.Trim());
                        DialogService.Toast("修改成功");
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand QuitCommand
        {
            get
            {
                return quitCommand ?? (quitCommand = new Command(async () =>
                {
                    // Declining the confirmation returns before any server call.
                    if (!await DialogService.ConfirmAsync("确定退出" + Team.Name + "？", "退出团队", "确定", "取消"))
                        return;
                    try
                    {
                        // The server's reply text is toasted, and the page pops only after the
                        // call succeeds. A WebServiceException keeps the doctor on this page.
                        DialogService.Toast(await TeamService.GiveupTeam(Team.Id));
                        await NavigationService.PopAsync();
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }
    }
}
