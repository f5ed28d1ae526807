/*
 * Lists doctors page by page through the paged base class, which calls GetPageAsync with the page
 * number and size, and invites the tapped doctor after a confirmation. The other three commands
 * push the search, address-book and new-member pages with the same team, so every invitation path
 * uses this team's id. Init must set the team before the first page is requested.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// Doctors to invite into a team (pushed with the team from its member list): the registered
    /// doctors not yet in it, page by page; a tap invites one. From here the doctor also searches
    /// by name, picks from the address book or invites a new member by mobile number.
    /// </summary>
    public class InviteDoctorViewModel : PagedListViewModel<Doctor>
    {
        Team team;
        ICommand inviteCommand;
        ICommand searchDoctorCommand;
        ICommand addressBookCommand;
        ICommand createMemberCommand;

        public InviteDoctorViewModel()
        {
            Title = "邀请医生";
        }

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        public override void Init<TArg>(TArg arg)
        {
            base.Init(arg);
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
            }
        }

        protected override Task<PageableDto<Doctor>> GetPageAsync(int page, int pageSize)
        {
            // Reads Team.Id, so Init must have received a Team before paging starts; the second
            // argument is always an empty string here.
            return TeamService.GetDoctorAll(Team.Id, string.Empty, page, pageSize);
        }

        public ICommand InviteCommand
        {
            get
            {
                return inviteCommand ?? (inviteCommand = new Command(async t =>
                {
                    var doctor = t as Doctor;
                    // A parameter that is not a Doctor, or a cancelled dialog, ends the command
                    // with nothing sent; the question names both the doctor and the team.
                    if (doctor == null || !await DialogService.ConfirmAsync("邀请" + doctor.Name + "加入" + Team.Name + "？", "邀请医生", "确定", "取消"))
                        return;
                    try
                    {
                        await TeamService.InviteDoctorByIdAsync(Team.Id, doctor.Id);
                        // The page stays open after an invitation, so several doctors can be
                        // invited in a row; only web service errors are turned into a toast.
                        DialogService.Toast("邀请已发送");
                    }
                    catch (WebServiceException e)
                    {
                        DialogService.Toast(e.Message);
                    }
                }, 1000));
            }
        }

        public ICommand SearchDoctorCommand
        {
            get
            {
                return searchDoctorCommand ?? (searchDoctorCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<SearchDoctorViewModel, Team>(Team, true);
                }, 1000));
            }
        }

        public ICommand AddressBookCommand
        {
            get
            {
                return addressBookCommand ?? (addressBookCommand = new Command(async () =>
                {
                    await NavigationService.PushAsync<AddressBookViewModel, Team>(Team, true);
                }, 1000));
            }
        }

        public ICommand CreateMemberCommand
        {
            get
            {
                return createMemberCommand ?? (createMemberCommand = new Command(async () =>
                {
                    // Opens the form that invites by name and mobile number; that form pops back
                    // here after sending.
                    await NavigationService.PushAsync<CreateMemberViewModel, Team>(Team, true);
                }, 1000));
            }
        }
    }
}
