/*
 * Shows one team member and offers the actions a manager may take on that member. Init stores the
 * member and the team and works out canManage once; the Can properties combine it with the
 * member's status to decide which actions the page offers. Each action command builds a
 * confirmation question and hands it, with the service call, to RunAsync. RunAsync confirms, makes
 * the call, shows the server's answer and pops back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Mvvm;
using PostOp.Shared.Models;
using PostOp.Shared.Services;

namespace PostOp.Shared.ViewModels.Doctors
{
    /// <summary>
    /// One doctor of a team (pushed from the member list with the team and whether the signed-in
    /// doctor manages it). A manager answers the doctor's application, invites again, hands over
    /// the lead or removes the doctor; each answer goes back to the member list, which reads the
    /// team again.
    /// </summary>
    public class MemberDetailViewModel : BaseViewModel
    {
        TeamDoctor member;
        Team team;
        /// <summary>
        /// Worked out once in Init; the Can properties read it together with Member.Status.
        /// </summary>
        bool canManage;
        ICommand confirmCommand;
        ICommand refuseCommand;
        ICommand reinviteCommand;
        ICommand setLeaderCommand;
        ICommand removeCommand;

        public MemberDetailViewModel()
        {
            Title = "成员详情";
        }

        protected virtual IDoctorTeamService TeamService
        {
            get { return ObjectContainer.Resolve<IDoctorTeamService>(); }
        }

        protected virtual IContextService ContextService
        {
            get { return ObjectContainer.Resolve<IContextService>(); }
        }

        public override void Init<TArg1, TArg2, TArg3>(TArg1 arg1, TArg2 arg2, TArg3 arg3 = default(TArg3))
        {
            base.Init(arg1, arg2, arg3);
            Member = arg1 as TeamDoctor;
            Team = arg2 as Team;
            // The third argument says whether the signed-in doctor manages the team. Because it is
            // a generic value, it is boxed to object before the cast to bool. A missing user or
            // member leaves canManage false.
            var me = ContextService.CurrentUser;
            // A manager does not act on the own entry: leaving is on the member list.
            canManage = arg3 is bool && (bool)(object)arg3 && me != null && Member != null && Member.Doctor.Id != me.Id;
            // The Can properties have no setters, so their change notices are raised here by hand
            // once canManage and Member are known.
            OnPropertyChanged("CanAnswer");
            OnPropertyChanged("CanReinvite");
            OnPropertyChanged("CanSetLeader");
            OnPropertyChanged("CanRemove");
        }

        public TeamDoctor Member
        {
            get { return member; }
            set
            {
                if (member == value)
                    return;
                member = value;
                OnPropertyChanged("Member");
            }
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

        public bool CanAnswer
        {
            // canManage is true only when Member is non-null, so the short-circuit keeps
            // Member.Status from being read when Init got no member.
            get { return canManage && Member.Status == TeamDoctorStatus.JoinApplication; }
        }

        public bool CanReinvite
        {
            get { return canManage && (Member.Status == TeamDoctorStatus.Invited || Member.Status == TeamDoctorStatus.Rejected); }
        }

        public bool CanSetLeader
        {
            get { return canManage && Member.Status == TeamDoctorStatus.Joined; }
        }

        public bool CanRemove
        {
            // Every status except Removed allows removal, so an invited, rejected or applying
            // doctor can also be removed.
            get { return canManage && Member.Status != TeamDoctorStatus.Removed; }
        }

        async Task RunAsync(string question, Func<Task<string>> call)
        {
            // The confirm dialog is titled with the doctor's name; cancelling returns before any
            // loading indicator or call.
            if (!await DialogService.ConfirmAsync(question, Member.Doctor.Name, "确定", "取消"))
                return;
            try
            {
                DialogService.ShowLoading("请稍候");
                var answer = await call();
                DialogService.HideLoading();
                DialogService.Toast(answer);
                // Pops only on success. The server's answer string is shown as it is, so its
                // wording comes from the service.
                await NavigationService.PopAsync();
            }
            catch (WebServiceException e)
            {
                // On a web service error the page stays open with the indicator hidden, so the
                // manager can try again.
                DialogService.HideLoading();
                DialogService.Toast(e.Message);
            }
        }

        public ICommand ConfirmCommand
        {
            get
            {
                return confirmCommand ?? (confirmCommand = new Command(async () =>
                    await RunAsync("同意" + Member.Doctor.Name + "加入" + Team.Name + "？", () => TeamService.ConfirmDoctorAsync(Team.Id, Member.Doctor.Id)), 1000));
            }
        }

        public ICommand RefuseCommand
        {
            get
            {
                return refuseCommand ?? (refuseCommand = new Command(async () =>
                    await RunAsync("拒绝" + Member.Doctor.Name + "的申请？", () => TeamService.RefuseDoctorAsync(Team.Id, Member.Doctor.Id)), 1000));
            }
        }

        public ICommand ReinviteCommand
        {
            get
            {
                // This call and the two below pass the doctor id first, cast to int, and the team
                // id second; Confirm and Refuse pass the team id first.
                return reinviteCommand ?? (reinviteCommand = new Command(async () =>
                    await RunAsync("再次邀请" + Member.Doctor.Name + "加入" + Team.Name + "？", () => TeamService.ReinviteDoctorAsync((int)Member.Doctor.Id, Team.Id)), 1000));
            }
        }

        public ICommand SetLeaderCommand
        {
            get
            {
                return setLeaderCommand ?? (setLeaderCommand = new Command(async () =>
                    await RunAsync("将团队负责人转给" + Member.Doctor.Name + "？", () => TeamService.SetTeamLeaderAsync((int)Member.Doctor.Id, Team.Id)), 1000));
            }
        }

        public ICommand RemoveCommand
        {
            get
            {
                return removeCommand ?? (removeCommand = new Command(async () =>
                    await RunAsync("将" + Member.Doctor.Name + "移出" + Team.Name + "？", () => TeamService.RemoveDoctorAsync((int)Member.Doctor.Id, Team.Id)), 1000));
            }
        }
    }
}
