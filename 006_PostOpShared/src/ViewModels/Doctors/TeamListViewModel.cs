/*
 * Lists the signed-in doctor's teams and opens the pages that act on them. The list is fetched
 * again each time the view appears. It is also fetched when a "CreateTeamSucess" message arrives
 * while this view model is on the navigation stack. Both paths, and pull-to-refresh, go through
 * LoadAsync, which swaps in a whole new collection. Selecting a team pushes its member list with
 * that team; the create and join commands push their pages with no argument.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// The doctor's teams; shown after the first team is created, and read again on every showing
    /// and when another one is created. A team opens its members; the doctor creates a team or
    /// looks for one to join.
    /// </summary>
    public class TeamListViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts empty, so the list binds to a collection before the first fetch finishes.
        /// </summary>
        ObservableCollection<Team> teams = new ObservableCollection<Team>();
        ICommand refreshCommand;
        ICommand createTeamCommand;
        ICommand itemSelectedCommand;
        ICommand joinTeamCommand;

        public TeamListViewModel()
        {
            Title = "我的团队";
        }

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        public ObservableCollection<Team> Teams
        {
            get { return teams; }
            set
            {
                // This is a reference check: assigning the same collection raises nothing.
                // LoadAsync always assigns a new one, so every successful fetch notifies.
                if (teams == value)
                    return;
                teams = value;
                OnPropertyChanged("Teams");
            }
        }

        public override async void OnViewAppearing()
        {
            base.OnViewAppearing();
            // A team renamed, left or joined on the pages pushed from here shows when coming back.
            await LoadAsync();
        }

        public override void OnPushed()
        {
            base.OnPushed();
            // The subscription exists only between OnPushed and OnPoped, so a popped list no
            // longer reloads on this message.
            MessagingService.Subscribe<TeamMessage>(this, "CreateTeamSucess", async m => await LoadAsync());
        }

        public override void OnPoped()
        {
            base.OnPoped();
            MessagingService.Unsubscribe<TeamMessage>(this, "CreateTeamSucess");
        }

        async Task LoadAsync()
        {
            try
            {
                var list = await TeamService.GetMyTeamsAsync();
                // A null result from the service shows as an empty list rather than a null
                // binding.
                Teams = list == null ? new ObservableCollection<Team>() : new ObservableCollection<Team>(list);
            }
            catch (WebServiceException e)
            {
                // Only a WebServiceException is caught; the list already on screen stays and the
                // message is toasted.
                DialogService.Toast(e.Message);
            }
        }

        public ICommand RefreshCommand
        {
            get
            {
                return refreshCommand ?? (refreshCommand = new Command(async () =>
                {
                    await LoadAsync();
                    // Runs after LoadAsync returns, which it also does after a service error, so
                    // the spinner stops either way.
                    IsRefreshing = false;
                }, 1000));
            }
        }

        public ICommand CreateTeamCommand
        {
            get
            {
                return createTeamCommand ?? (createTeamCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<CreateTeamV2ViewModel>(true);
                }, 1000));
            }
        }

        public ICommand ItemSelectedCommand
        {
            get
            {
                return itemSelectedCommand ?? (itemSelectedCommand = new Command(async t =>
                {
                    // A parameter that is not a Team, or null, pushes nothing.
                    var team = t as Team;
                    if (team != null)
                        await NavigationService.PushAsync<TeamMemberListViewModel, Team>(team, true);
                }, 1000));
            }
        }

        public ICommand JoinTeamCommand
        {
            get
            {
                return joinTeamCommand ?? (joinTeamCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<RecommentTeamViewModel>(true);
                }, 1000));
            }
        }
    }
}
