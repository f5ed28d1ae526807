/*
 * Drives the patients tab's view models against the real web clients and CoreTestServer. Serve
 * prepares each test: it resets the container with a token and registers the real follow-up and
 * team services. It then swaps navigation and dialogs for Recorder proxies, clears the recorded
 * calls and requests, and installs a handler that wraps a string body. The view models send their
 * requests in the background, so tests wait with Until. They then find the requests by the end of
 * their path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Tests.Core;
using Xunit;

namespace PostOp.Tests.Doctor
{
    /// <summary>
    /// The patients tab's rules: the patient search, the list filters and moving a case to a team's
    /// groups, against the real web clients and a recorded server.
    /// </summary>
    public class HTests
    {
        /// <summary>Navigation and dialogs: every call is recorded; prompts get no answer.</summary>
        public class Recorder : DispatchProxy
        {
            /// <summary>
            /// Calls is static and shared by both proxies. It is locked on every use, because view
            /// models record calls from background tasks.
            /// </summary>
            public static readonly List<string> Calls = new List<string>();

            /// <summary>
            /// Records the method name, followed by the first argument when it is a string, such as
            /// "ShowError 请选择医疗组".
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                lock (Calls)
                    Calls.Add(method.Name + (args.Length > 0 && args[0] is string ? " " + args[0] : string.Empty));
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                if (type == typeof(Task<PromptResult>))
                    return Task.FromResult(new PromptResult());
                // A Task<bool> answers false, so any confirmation counts as declined. A
                // PromptResult is returned empty.
                if (type == typeof(Task<bool>))
                    return Task.FromResult(false);
                // Other value types get their default value, and reference types and void get
                // null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }
        }

        static void Serve(Func<CoreTestServer.Received, string> reply)
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "t" });
            // These come after UseContainer, so that they are added to the container it prepares.
            ObjectContainer.Register<PostOp.Shared.IDoctorFollowupService, PostOp.Core.DoctorFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<PostOp.Shared.Services.IDoctorTeamService, PostOp.Core.Services.DoctorTeamService>(LifeStyle.Singleton);
            ObjectContainer.RegisterInstance(DispatchProxy.Create<INavigationService, Recorder>());
            ObjectContainer.RegisterInstance(DispatchProxy.Create<IDialogService, Recorder>());
            lock (Recorder.Calls)
                Recorder.Calls.Clear();
            lock (CoreTestServer.Requests)
                CoreTestServer.Requests.Clear();
            // Each body string is wrapped in a Reply with the default status.
            CoreTestServer.Handler = r => new CoreTestServer.Reply { Body = reply(r) };
        }

        static List<CoreTestServer.Received> Requests(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Path.EndsWith(path)).ToList();
        }

        /// <summary>
        /// Builds one page of cases; for example, Cases(2, 1, 2) gives
        /// {"totalPages":2,"content":[{"id":1},{"id":2}]}.
        /// </summary>
        static string Cases(int totalPages, params int[] ids)
        {
            return "{\"totalPages\":" + totalPages + ",\"content\":[" + string.Join(",", ids.Select(i => "{\"id\":" + i + "}")) + "]}";
        }

        /// <summary>
        /// Polls every 50 ms, up to 300 times (about 15 s), then asserts so that a timeout fails
        /// the test.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        [Fact]
        public async Task SearchAsksNothingForAnEmptyKeyAndPagesTheCasesOfAKey()
        {
            // The first page (pageNumber=0) holds ids 1 and 2 and reports two pages; any other
            // page holds id 3.
            Serve(r => r.Query.Contains("pageNumber=0") ? Cases(2, 1, 2) : Cases(2, 3));
            var vm = new PatientSearchViewModel();

            // A blank key clears the list and sends no request.
            vm.SearchCommand.Execute("  ");
            Assert.Empty(vm.ViewModelList);
            Assert.False(vm.CanLoadMoreData);

            vm.SearchCommand.Execute("138");
            await Until(() => vm.ViewModelList.Count == 2);
            Assert.True(vm.CanLoadMoreData);
            vm.LoadingMoreDataCommand.Execute(null);
            await Until(() => vm.ViewModelList.Count == 3);

            // After page 2 of 2, there are no more pages to load.
            Assert.False(vm.CanLoadMoreData);
            Assert.Equal(new long[] { 1, 2, 3 }, vm.ViewModelList.Select(c => c.Id));
            var asked = Requests("/case/list/search");
            // There were two requests in all, which shows that the blank search sent none.
            Assert.Equal(2, asked.Count);
            Assert.All(asked, r => Assert.Contains("key=138", r.Query));
        }

        [Fact]
        public async Task AFilterPickedNarrowsTheListAndPickedAgainClearsIt()
        {
            // Answers the team statistics, the diagnosis statistics and the counts. The case list
            // holds one case when the query filters by K80, and two otherwise.
            Serve(r =>
                r.Path.EndsWith("/case/statistic/team") ? "[{\"teamId\":5,\"teamName\":\"A\"},{\"teamId\":6,\"teamName\":\"B\"}]" :
                r.Path.EndsWith("/case/statistics/all") ? "{\"firstDiagnosis\":[{\"code\":\"K80\",\"display\":\"cholelithiasis\",\"count\":1}],\"tags\":[]}" :
                r.Path.EndsWith("/case/allAndToday") ? "{\"all\":4,\"toDay\":1}" :
                Cases(1, r.Query.Contains("firstDiagnosis=K80") ? new[] { 2 } : new[] { 1, 2 }));
            var vm = new CaseListViewModel();
            await vm.Refresh();
            // The first team in the statistics becomes the current team.
            Assert.Equal(5, vm.CurrentTeam.TeamId);
            Assert.Equal(4, vm.AllCaseCount);
            var disease = Assert.Single(vm.DiseaseList);

            vm.DiseaseChangedCommand.Execute(disease);
            await Until(() => vm.ViewModelList.Count == 1);
            Assert.Same(disease, vm.CurrentDisease);
            Assert.True(disease.IsSelected);

            // Picking the disease that is already current clears the filter and reloads the full
            // list.
            vm.DiseaseChangedCommand.Execute(disease);
            await Until(() => vm.ViewModelList.Count == 2);
            Assert.Null(vm.CurrentDisease);
            Assert.False(disease.IsSelected);
            // Every list request carries the current team's id.
            Assert.All(Requests("/case/list/searchAll"), r => Assert.Contains("teamId=5", r.Query));
        }

        [Fact]
        public async Task MovingACaseKeepsOneTeamPickedAndSendsItsTickedGroups()
        {
            // Team 7 has groups 3 and 4, and team 8 has none; every other path answers "ok".
            Serve(r => r.Path.EndsWith("/group/list")
                ? "[{\"teamId\":7,\"teamName\":\"A\",\"teamGroups\":[{\"id\":3,\"teamId\":7,\"name\":\"g3\"},{\"id\":4,\"teamId\":7,\"name\":\"g4\"}]},{\"teamId\":8,\"teamName\":\"B\"}]"
                : "\"ok\"");
            var transferred = 0;
            ObjectContainer.Resolve<IMessagingService>().Subscribe<CaseMessage>(this, "Transfer", s => transferred++);
            var vm = new SelectGroupViewModel();
            // Init preselects the case's own team and groups, here team 7 and group 3, once
            // Refresh has loaded the teams.
            vm.Init(new Case { Id = 21, TeamId = 7, TeamGroups = new List<TeamGroup> { new TeamGroup { Id = 3 } } });
            await vm.Refresh();
            var a = vm.Teams[0];
            var b = vm.Teams[1];
            Assert.True(a.Selected);
            Assert.Equal(new long[] { 3 }, a.Groups.Where(g => g.Selected).Select(g => g.Id));

            // Picking team 8 unpicks team 7 and clears its ticked groups.
            vm.TeamSelectCommand.Execute(8);
            Assert.False(a.Selected);
            Assert.True(b.Selected);
            Assert.DoesNotContain(a.Groups, g => g.Selected);
            vm.TeamSelectCommand.Execute(7);
            // Group 3 was cleared by the switch away from team 7, so only group 4 is ticked and
            // sent.
            vm.GroupSelectCommand.Execute(4L);
            vm.SaveCommand.Execute(null);
            // Saving sends the transfer, raises the Transfer message and pops the page.
            await Until(() => transferred == 1);

            var transfer = Assert.Single(Requests("/case/transfer"));
            Assert.Contains("caseIds=21&teamId=7&teamGroupIds=4", transfer.Query);
            Assert.Contains("PopAsync", Recorder.Calls);
            ObjectContainer.Resolve<IMessagingService>().Unsubscribe<CaseMessage>(this, "Transfer");

            // A fresh view model has no team picked. It shows an error and sends nothing, so the
            // transfer count stays at one.
            var none = new SelectGroupViewModel();
            none.SaveCommand.Execute(null);
            Assert.Contains("ShowError 请选择医疗组", Recorder.Calls);
            Assert.Single(Requests("/case/transfer"));
        }
    }
}
