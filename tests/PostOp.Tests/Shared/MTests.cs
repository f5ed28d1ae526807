/*
 * Runs the care-team view models against CoreTestServer with a real DoctorTeamService, replacing
 * dialogs with a Dialogs subclass that records toasts and accepts every question, and navigation
 * with a recording proxy. The signed-in user is doctor 1 and not yet in a team, which decides
 * which member actions are offered and what happens after joining. Each test sets
 * CoreTestServer.Handler to a single reply, or one chosen by path. Captured requests are never
 * cleared here, so tests compare counts with a value taken beforehand or read the last matching
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Tests.Core;
using Xunit;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    using Doctor = PostOp.Shared.Models.Doctor;

    /// <summary>The doctor's care teams: the member form, a member's actions, the member list and joining a team.</summary>
    public class MTests
    {
        /// <summary>Every question answered yes; an action sheet answered with the entry Pick names.</summary>
        class Dialogs : Mirolor.XForms.Services.BaseDialogService
        {
            /// <summary>
            /// Toast adds under a lock because it can be called from an async continuation while
            /// the test polls this list.
            /// </summary>
            public readonly List<string> Shown = new List<string>();
            /// <summary>
            /// Title of the action-sheet entry to run; First throws if no entry has that title.
            /// </summary>
            public string Pick;

            public override void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.None, bool centered = true) { lock (Shown) Shown.Add(message); }
            public override void ShowSuccess(string message, int timeout = 3) { }
            public override void ShowError(string message, int timeout = 3) { }
            public override void ShowLoading(string title = null, MaskType? maskType = null) { }
            public override void HideLoading() { }
            public override Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null) { return Task.FromResult(true); }
            /// <summary>
            /// Runs the chosen entry's command at once with its DataContext, as if tapped, and
            /// completes immediately.
            /// </summary>
            public override Task ShowActionSheet(List<DropDownConfig> configs, string title)
            {
                var config = configs.First(c => c.Title == Pick);
                config.Command.Execute(config.DataContext);
                return Task.CompletedTask;
            }
        }

        readonly Dialogs dialogs = new Dialogs();
        readonly DTests.Recorder navigation;
        /// <summary>
        /// Id 7 is the teamId every team request is expected to carry.
        /// </summary>
        readonly Team team = new Team { Id = 7, Name = "肝胆外科团队" };

        public MTests()
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "doctor-token", AppVersion = "3.0", UserType = 0 });
            var n = DispatchProxy.Create<INavigationService, DTests.Recorder>();
            ObjectContainer.RegisterInstance<IDialogService>(dialogs);
            ObjectContainer.RegisterInstance(n);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorTeamService, PostOp.Core.Services.DoctorTeamService>(LifeStyle.Singleton);
            // Id 1 is the entry the member tests treat as the user's own; NotJoinTeam starts true
            // so the join test can see it cleared.
            ObjectContainer.Resolve<IContextService>().CurrentUser = new Doctor { Id = 1, Name = "王医生", NotJoinTeam = true };
            navigation = (DTests.Recorder)(object)n;
        }

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Filters by path under /services/dr/team and returns whole requests so callers can
        /// inspect their queries.
        /// </summary>
        static List<CoreTestServer.Received> Sent(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Path == "/services/dr/team" + path).ToList();
        }

        (string Name, object[] Args, Type[] Types) Navigated()
        {
            // With no navigation yet, LastOrDefault returns a default tuple whose Name is null,
            // which the refusal test relies on.
            lock (navigation.Calls)
                return navigation.Calls.LastOrDefault();
        }

        CreateMemberViewModel Member(string name, string mobile)
        {
            var vm = new CreateMemberViewModel();
            vm.Init(team);
            vm.Name = name;
            vm.Mobile = mobile;
            return vm;
        }

        [Fact]
        public async Task ANewMemberIsInvitedOnlyWithANameAndAMobileNumberAndTheServersRefusalKeepsTheForm()
        {
            // A blank name and a seven-digit mobile are each rejected with a toast before any
            // request is sent.
            var before = Sent("/inviteDoctor").Count;
            Member(" ", "13912345678").SaveCommand.Execute(null);
            Member("张医生", "1391234").SaveCommand.Execute(null);
            Assert.Equal(new[] { "请输入姓名", "请输入正确的手机号" }, dialogs.Shown);
            Assert.Equal(before, Sent("/inviteDoctor").Count);

            // Status 400 with a text body: the body is toasted and the form stays open, since
            // nothing navigates.
            CoreTestServer.Handler = r => new Reply { Status = 400, Body = "该医生尚未注册，已发送邀请短信" };
            Member("陈医生", "13800000001").SaveCommand.Execute(null);
            await Until(() => dialogs.Shown.Count == 3);
            Assert.Equal("该医生尚未注册，已发送邀请短信", dialogs.Shown[2]);
            Assert.Null(Navigated().Name);

            // A contact from the address book reaches the form with only the digits of its number.
            CoreTestServer.Handler = r => new Reply { Body = "{\"teamId\":7}" };
            var vm = new CreateMemberViewModel();
            // The contact's number "139-1234 5678" keeps only its digits, 13912345678, before the
            // invitation is sent.
            vm.Init(team, Tuple.Create("张医生", "139-1234 5678"));
            vm.SaveCommand.Execute(null);
            await Until(() => Navigated().Name == "PopAsync");
            Assert.Contains("mobile=13912345678", Sent("/inviteDoctor").Last().Query);
            Assert.Contains("teamId=7", Sent("/inviteDoctor").Last().Query);
        }

        [Theory]
        [InlineData(TeamDoctorStatus.JoinApplication, true, 2, "answer remove")]
        [InlineData(TeamDoctorStatus.Rejected, true, 2, "reinvite remove")]
        [InlineData(TeamDoctorStatus.Joined, true, 2, "leader remove")]
        [InlineData(TeamDoctorStatus.Joined, true, 1, "")]
        [InlineData(TeamDoctorStatus.Joined, false, 2, "")]
        public void AManagerActsOnAnotherMemberByItsStatusAndNeverOnTheOwnEntry(TeamDoctorStatus status, bool manager, long memberId, string offered)
        {
            var vm = new MemberDetailViewModel();
            vm.Init(new TeamDoctor { Doctor = new Doctor { Id = memberId, Name = "李医生" }, Status = status }, team, manager);

            var actions = new[] { ("answer", vm.CanAnswer), ("reinvite", vm.CanReinvite), ("leader", vm.CanSetLeader), ("remove", vm.CanRemove) };
            Assert.Equal(offered, string.Join(" ", actions.Where(a => a.Item2).Select(a => a.Item1)));
        }

        [Fact]
        public async Task TheMemberListKnowsAManagerByTheOwnEntryAndHandsThatToTheMembersDetail()
        {
            // The first entry is the signed-in doctor's own and carries isAdmin true, which makes
            // the whole list a manager's view.
            CoreTestServer.Handler = r => new Reply
            {
                Body = "[{\"doctor\":{\"id\":1,\"name\":\"王医生\"},\"teamUserStatus\":2,\"teamRole\":\"组长\",\"isAdmin\":true}," +
                       "{\"doctor\":{\"id\":2,\"name\":\"李医生\"},\"teamUserStatus\":0,\"teamRole\":\"未加入\",\"isAdmin\":false}]"
            };
            var vm = new TeamMemberListViewModel();
            vm.Init(team);
            vm.OnViewAppearing();
            await Until(() => vm.Members.Count == 2);
            Assert.True(vm.IsAdmin);
            Assert.Contains("teamId=7", Sent("/doctors").Last().Query);

            vm.ItemSelectedCommand.Execute(vm.Members[1]);
            await Until(() => Navigated().Name == "PushAsync");
            Assert.Equal(typeof(MemberDetailViewModel), Navigated().Types[0]);
            // The detail page gets the member, the team and two true flags.
            Assert.Equal(new object[] { vm.Members[1], team, true, true }, Navigated().Args);
        }

        [Fact]
        public async Task AnInvitationIsAnsweredAndADoctorInNoTeamWhoJoinsGoesOnToTheTeamList()
        {
            // Confirming an invitation is answered with text, and every other request with two
            // teams: userStatus 0 becomes an invitation and userStatus 2 a joinable team.
            CoreTestServer.Handler = r => r.Path.EndsWith("/invite/confirm")
                ? new Reply { Body = "已加入团队" }
                : new Reply { Body = "[{\"teamId\":7,\"teamName\":\"肝胆外科团队\",\"userStatus\":0},{\"teamId\":8,\"teamName\":\"骨科团队\",\"userStatus\":2}]" };
            var vm = new RecommentTeamViewModel();
            vm.OnViewAppearing();
            await Until(() => vm.Teams.Count == 1);
            Assert.Equal(7, vm.Invitations.Single().Id);
            Assert.Equal(8, vm.Teams.Single().Id);

            // The action sheet is answered with the join entry, so the confirm request carries
            // join=True, as bool formats in a query.
            dialogs.Pick = "加入团队";
            vm.AnswerCommand.Execute(vm.Invitations[0]);
            await Until(() => Navigated().Name == "PushAsync");
            Assert.Equal(typeof(TeamListViewModel), Navigated().Types[0]);
            Assert.Contains("join=True", Sent("/invite/confirm").Last().Query);
            // Joining clears NotJoinTeam on the shared current user and opens the team list.
            Assert.False(ObjectContainer.Resolve<IContextService>().CurrentUser.NotJoinTeam);
        }

        [Fact]
        public async Task ASearchAsksTheServerOnlyForAKeyAndSaysWhenNoDoctorIsFound()
        {
            // An empty array stands for a search that finds no doctor.
            CoreTestServer.Handler = r => new Reply { Body = "[]" };
            var before = Sent("/doctor/search").Count;
            var vm = new SearchDoctorViewModel();
            vm.Init(team);
            vm.OnViewAppearing();
            // Appearing with no key must not search; the pause gives any request time to be
            // captured before the count is checked.
            await Task.Delay(300);
            Assert.Equal(before, Sent("/doctor/search").Count);

            vm.Key = "赵";
            vm.SearchCommand.Execute(null);
            await Until(() => dialogs.Shown.Contains("没有找到相关医生"));
            Assert.Contains("teamId=7", Sent("/doctor/search").Last().Query);
        }
    }
}
