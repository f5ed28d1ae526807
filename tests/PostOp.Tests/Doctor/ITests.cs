/*
 * Drives the case detail and feedback view models against the real web clients and CoreTestServer.
 * The constructor prepares a fresh container for each test: it registers the follow-up and
 * feedback services and swaps navigation and dialogs for a Recorder. It also clears the recorded
 * calls and requests and installs a handler that splits replies by HTTP method. Tests then trigger
 * commands and wait with Until for a recorded navigation call. Only after that do they read the
 * requests by path suffix.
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
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Tests.Core;
using Xunit;

namespace PostOp.Tests.Doctor
{
    /// <summary>
    /// A case's detail and its follow-up feedback: stopping the follow-up, the more-operations
    /// choices, the doctor's comment on a feedback; real web clients, a recorded server.
    /// </summary>
    public class ITests
    {
        /// <summary>Navigation and dialogs: every call is recorded with its type arguments.</summary>
        public class Recorder : DispatchProxy
        {
            public static readonly List<string> Calls = new List<string>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // Generic type arguments are recorded too, such as
                // "PushAsync<StopFupViewModel,Case>", so the tests can check which page was pushed
                // with which argument.
                var types = method.IsGenericMethod ? "<" + string.Join(",", method.GetGenericArguments().Select(t => t.Name)) + ">" : string.Empty;
                lock (Calls)
                    Calls.Add(method.Name + types + (args.Length > 0 && args[0] is string ? " " + args[0] : string.Empty));
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                // A completed Task is returned for Task methods, a default value for value types,
                // and null for anything else.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }

            /// <summary>
            /// Locks Calls, because view models record calls from background tasks while the test
            /// is reading them.
            /// </summary>
            public static bool Has(string call) { lock (Calls) return Calls.Contains(call); }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public ITests()
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "t" });
            ObjectContainer.Register<PostOp.Shared.IDoctorFollowupService, PostOp.Core.DoctorFollowupService>(LifeStyle.Singleton);
            ObjectContainer.Register<IFeedbackService, PostOp.Core.Services.FeedbackService>(LifeStyle.Singleton);
            ObjectContainer.RegisterInstance(DispatchProxy.Create<INavigationService, Recorder>());
            ObjectContainer.RegisterInstance(DispatchProxy.Create<IDialogService, Recorder>());
            lock (Recorder.Calls)
                Recorder.Calls.Clear();
            lock (CoreTestServer.Requests)
                CoreTestServer.Requests.Clear();
            // A refreshed case detail reads the case again.
            CoreTestServer.Handler = r => new CoreTestServer.Reply { Body = r.Method == "GET" ? "{\"id\":9}" : "\"完成\"" };
        }

        static List<CoreTestServer.Received> Requests(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Path.EndsWith(path)).ToList();
        }

        static async Task Until(Func<bool> done)
        {
            for (var i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        [Fact]
        public async Task StoppingTheFollowupNeedsAReasonAndSendsItsPlaceWithTheNote()
        {
            var stop = new StopFupViewModel();
            stop.Init(new Case { Id = 7 });
            // Without a reason, saving shows an alert and sends no request.
            stop.SaveCommand.Execute(null);
            Assert.True(Recorder.Has("Alert 请选择终止原因"));
            Assert.Empty(Requests("/terminate"));

            var @case = new Case { Id = 7, InstanceStatus = FollowupStatus.Started };
            var changed = false;
            ObjectContainer.Resolve<IMessagingService>().Subscribe<CaseMessage>(this, CaseMessage.InfoChanged, s => changed = true);
            stop = new StopFupViewModel();
            stop.Init(@case);
            // This reason is sent as terminateType=3, with the comment next to it in the query.
            stop.Reason = "再次手术";
            stop.Comment = "转外院";
            stop.SaveCommand.Execute(null);
            await Until(() => Recorder.Has("PopAsync"));

            // The query is unescaped so that the comment can be compared as plain text.
            var query = Uri.UnescapeDataString(Requests("/terminate").Single().Query);
            Assert.Contains("caseId=7&terminateType=3&terminateComment=转外院", query);
            // The view model changes the passed case's state in place and raises InfoChanged.
            Assert.Equal(FollowupStatus.Terminated, @case.InstanceStatus);
            Assert.True(changed);
        }

        [Fact]
        public async Task TheMoreOperationsChoicesCloseTheMenuAndReachTheCaseDetail()
        {
            var @case = new Case { Id = 9, InstanceStatus = FollowupStatus.Started };
            var detail = new PatientDetailViewModel { Case = @case };
            // OnPushed here and OnPoped at the end keep the detail page active while the menu
            // choices run.
            detail.OnPushed();

            var more = new MoreOperationsViewModel();
            more.Init(@case);
            // The stop choice closes the modal menu and pushes the stop page with the case.
            more.MoreCommand.Execute("终止随访");
            await Until(() => Recorder.Has("PushAsync<StopFupViewModel,Case>"));
            Assert.True(Recorder.Has("PopModalAsync"));

            more = new MoreOperationsViewModel();
            more.Init(@case);
            more.MoreCommand.Execute("特别关注");
            // The favourite choice sends isEnable=True to the focus path and sets IsFavorite on
            // the case.
            await Until(() => @case.IsFavorite);
            Assert.Contains("isEnable=True", Requests("/case/focus").Single().Query);

            // The calls are cleared, so the checks below see only the terminated case's calls.
            lock (Recorder.Calls)
                Recorder.Calls.Clear();
            var ended = new Case { Id = 9, InstanceStatus = FollowupStatus.Terminated };
            more = new MoreOperationsViewModel();
            more.Init(ended);
            more.MoreCommand.Execute("终止随访");
            // There is no event to wait for, so a fixed delay gives background work time before
            // the test asserts that nothing happened.
            await Task.Delay(300);
            Assert.False(Recorder.Has("PopModalAsync") || Recorder.Has("PushAsync<StopFupViewModel,Case>"));
            detail.OnPoped();
        }

        [Fact]
        public async Task TheCommentNeedsTextAndGoesToTheTasksFeedback()
        {
            var comment = new CommentViewModel();
            // Init takes the follow-up item's id as a long.
            comment.Init(15L);
            // A comment of only whitespace is rejected with a toast, and nothing is sent.
            comment.Comment = "  ";
            comment.SaveCommand.Execute(null);
            Assert.True(Recorder.Has("Toast 请输入点评内容"));
            Assert.Empty(Requests("/feedback/comment"));

            var saved = false;
            ObjectContainer.Resolve<IMessagingService>().Subscribe<FollowupItemMessage>(this, "DoctorSaveFeedback", s => saved = true);
            comment = new CommentViewModel();
            comment.Init(15L);
            comment.Comment = " 注意休息 ";
            comment.SaveCommand.Execute(null);
            await Until(() => Recorder.Has("PopAsync"));

            var request = Requests("/feedback/comment").Single();
            Assert.Equal("POST", request.Method);
            // The query and body are joined, so the fields match wherever they were sent; the
            // comment arrives trimmed.
            Assert.Contains("fupItemId=15&comment=注意休息", Uri.UnescapeDataString(request.Query + request.Body));
            Assert.True(saved);
        }
    }
}
