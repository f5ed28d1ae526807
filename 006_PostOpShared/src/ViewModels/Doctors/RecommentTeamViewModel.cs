/*
 * Loads the teams the doctor is not in and splits them into invitations and other teams. The
 * doctor can answer an invitation, apply to a team or go on to create one. Every showing and every
 * successful answer or application reloads the list, and both collections are replaced so bound
 * lists rebuild. Accepting an invitation while the shared current user is marked as in no team
 * clears that mark and goes straight to the team list instead of reloading.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Teams for the doctor to join, read on every showing: the teams that invite the doctor, each
    /// joined or refused, and the other teams, which the doctor applies to; or the doctor creates a
    /// team. A doctor in no team who joins one goes on to the team list, as after creating one.
    /// </summary>
    public class RecommentTeamViewModel : BaseViewModel
    {
        ObservableCollection<Team> invitations = new ObservableCollection<Team>();
        ObservableCollection<Team> teams = new ObservableCollection<Team>();
        ICommand answerCommand;
        ICommand applyCommand;
        ICommand createTeamCommand;

        public RecommentTeamViewModel()
        {
            Title = "加入团队";
        }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public ObservableCollection<Team> Invitations
        {
            get { return invitations; }
            set
            {
                if (invitations == value)
                    return;
                invitations = value;
                OnPropertyChanged("Invitations");
            }
        }

        public ObservableCollection<Team> Teams
        {
            get { return teams; }
            set
            {
                if (teams == value)
                    return;
                teams = value;
                OnPropertyChanged("Teams");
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
                // A null reply is treated as no teams. Every status other than Invited lands in
                // Teams, so the two lists together always hold the whole reply.
                var list = await TeamService.GetNotMyTeamList() ?? new List<Team>();
                Invitations = new ObservableCollection<Team>(list.Where(t => t.UserStatus == TeamDoctorStatus.Invited));
                Teams = new ObservableCollection<Team>(list.Where(t => t.UserStatus != TeamDoctorStatus.Invited));
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        async Task AnswerAsync(Team team, bool join)
        {
            try
            {
                // The server's reply text is toasted as is, both for joining and for refusing.
                DialogService.Toast(await TeamService.ConfirmInvite(team.Id, join));
                // The NotJoinTeam flag is flipped locally on the shared user, so code reading the
                // context sees the doctor as in a team without a new fetch. This path skips the
                // reload.
                if (join && ContextService.CurrentUser.NotJoinTeam)
                {
                    ContextService.CurrentUser.NotJoinTeam = false;
                    await NavigationService.PushAsync<TeamListViewModel>(true);
                    return;
                }
                await LoadAsync();
            }
            catch (WebServiceException e)
            {
                DialogService.Toast(e.Message);
            }
        }

        public ICommand AnswerCommand
        {
            get
            {
                return answerCommand ?? (answerCommand = new Command(async t =>
                {
                    var team = t as Team;
                    if (team == null)
                        return;
                    // Each option carries the team as its DataContext, and its own command casts
                    // its argument back to Team. The sheet's title joins the leader and team
                    // names; for example, leader A and team B give A邀请您加入B.
                    await DialogService.ShowActionSheet(new List<DropDownConfig>
                    {
                        new DropDownConfig { Title = "加入团队", DataContext = team, Command = new Command(async o => await AnswerAsync((Team)o, true)) },
                        new DropDownConfig { Title = "拒绝邀请", DataContext = team, Command = new Command(async o => await AnswerAsync((Team)o, false)) }
                    }, team.Leader + "邀请您加入" + team.Name);
                }, 1000));
            }
        }

        public ICommand ApplyCommand
        {
            get
            {
                return applyCommand ?? (applyCommand = new Command(async t =>
                {
                    var team = t as Team;
                    // A tap without a Team, or a declined confirmation, ends here with no server
                    // call.
                    if (team == null || !await DialogService.ConfirmAsync("申请加入" + team.Name + "？", "申请加入", "确定", "取消"))
                        return;
                    try
                    {
                        DialogService.Toast(await TeamService.ApplyTeam(team.Id));
                        // Reloads so the list shows the server's current state after the
                        // application.
                        await LoadAsync();
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand CreateTeamCommand
        {
            get
            {
                // Takes no parameter; the team is created on the pushed page.
                return createTeamCommand ?? (createTeamCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<CreateTeamV2ViewModel>(true);
                }, 1000));
            }
        }
    }
}
