/*
 * Exercises the patient's FAQ list, change-password form and sign-out against the test server,
 * using a dialog stub that records toasts and errors and confirms every question. Start builds a
 * fresh stub for each test and registers the patient and doctor services. Each test then runs a
 * command and waits through Until for its effect on the view model, on the recorded messages or on
 * the requests the server saw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using Mirolor.XForms.Services;
using Newtonsoft.Json;
using PostOp.Shared.Messages;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Tests.Core;
using Xunit;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    /// <summary>
    /// The patient's knowledge and more tabs: the FAQ list's paging, the password form, signing
    /// out.
    /// </summary>
    public class FTests
    {
        /// <summary>Confirms every question and records the toasts.</summary>
        class Dialogs : BaseDialogService
        {
            /// <summary>
            /// Toasts and errors both land here, under a lock, since commands may report from other
            /// threads.
            /// </summary>
            public readonly List<string> Toasts = new List<string>();

            public override void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.None, bool centered = true)
            {
                lock (Toasts) Toasts.Add(message);
            }

            public override void ShowSuccess(string message, int timeout = 3) { }
            public override void ShowError(string message, int timeout = 3)
            {
                lock (Toasts) Toasts.Add(message);
            }
            public override void ShowLoading(string title = null, MaskType? maskType = null) { }
            public override void HideLoading() { }

            /// <summary>
            /// Always answers yes, so any command that asks for confirmation proceeds without a
            /// user.
            /// </summary>
            public override Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
            {
                return Task.FromResult(true);
            }
        }

        static Dialogs Start(Func<CoreTestServer.Received, Reply> handler)
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "patient-token", AppVersion = "3.0", UserType = 2 });
            CoreTestServer.Handler = handler;
            var dialogs = new Dialogs();
            ObjectContainer.RegisterInstance<IDialogService>(dialogs);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientBaseService, PostOp.Core.Services.PatientBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientCmsService, PostOp.Core.Services.PatientCmsService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorBaseService, PostOp.Core.Services.DoctorBaseService>(LifeStyle.Singleton);
            return dialogs;
        }

        static async Task Until(Func<bool> done)
        {
            // Polls up to 300 times at 50 ms, then asserts the condition, so a timeout fails the
            // test instead of passing silently.
            for (var i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        static CoreTestServer.Received Last(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.LastOrDefault(r => r.Path == path);
        }

        [Fact]
        public async Task PickingADepartmentLoadsItsGuidesFromTheFirstPage()
        {
            // Department lookups get one group holding department 0302, and every other path gets
            // the first of three pages of guides with one entry.
            Start(r => new Reply
            {
                Body = r.Path.EndsWith("/departments")
                    ? JsonConvert.SerializeObject(new Dictionary<string, List<Department1>> { { "外科", new List<Department1> { new Department1 { Code = "0302", Name = "骨科" } } } })
                    : JsonConvert.SerializeObject(new PageableDto<Guide> { TotalPages = 3, List = new List<Guide> { new Guide { Id = 301, Title = "康复训练" } } })
            });
            var vm = new FaqViewModel();
            vm.Init("03", "康复指导");
            await vm.Refresh(true);
            // Only requests made after the click count when waiting for the guide search.
            var before = CoreTestServer.Requests.Count;

            vm.DepartItemClickCommand.Execute(vm.DepartmentList[0]);

            await Until(() => CoreTestServer.Requests.Skip(before).Any(r => r.Path.EndsWith("/guides/search")));
            await Until(() => vm.ViewModelList.Count == 1);
            var query = Last("/services/pt/cms/guides/search").Query;
            Assert.Contains("deptCode=0302", query);
            // Picking a department asks for page 0 of that department's guides.
            Assert.Contains("pageNumber=0", query);
            // Three pages are reported and one is loaded, so the list still offers more.
            Assert.True(vm.CanLoadMoreData);
        }

        [Fact]
        public async Task APullWhoseDepartmentsFailShowsTheErrorAndEndsTheRefresh()
        {
            // Every request fails with status 500, and the reply body "trace" is not what gets
            // shown.
            var dialogs = Start(r => new Reply { Status = 500, Body = "trace" });
            var vm = new FaqViewModel();
            vm.Init("03", "康复指导");
            // Set the way a pull-to-refresh would set it, so the test can see the command clear
            // it.
            vm.IsRefreshing = true;

            vm.RefreshCommand.Execute(null);

            await Until(() => !vm.IsRefreshing);
            // Exactly one message is recorded, the app's own text rather than the reply body.
            Assert.Equal(new[] { "服务器内部错误" }, dialogs.Toasts);
        }

        [Fact]
        public async Task ThePasswordTypedIsSentAsTypedAndTheAnswerShown()
        {
            var dialogs = Start(r => new Reply { Body = "密码已修改" });
            // The form is built with entries that differ only in letter case, then NewPassword is
            // set to match ConfirmPassword, so the command sees both as "Abcdef".
            var vm = new ChangePasswordViewModel { OldPassword = "old123", NewPassword = "abcdef", ConfirmPassword = "Abcdef" };
            vm.NewPassword = "Abcdef";

            vm.SaveOrUpdateCommand.Execute(null);

            await Until(() => dialogs.Toasts.Count > 0);
            Assert.Equal("密码已修改", dialogs.Toasts[0]);
            // The form body keeps the typed letter case and puts the old password first.
            Assert.Equal("oldPassword=old123&newPassword=Abcdef", Last("/services/dr/base/changePwd").Body);
        }

        [Theory]
        [InlineData(200, "已退出", true)]
        [InlineData(400, "请先登录", false)]
        public async Task SigningOutSendsTheLogoutMessageOnlyOnceTheServerAgrees(int status, string answer, bool loggedOut)
        {
            // Status 200 counts as the server agreeing. Status 400 is a refusal whose body is
            // expected as a toast.
            var dialogs = Start(r => new Reply { Status = status, Body = answer });
            var context = ObjectContainer.Resolve<IContextService>();
            var patient = new PostOp.Shared.Models.Patient { Id = 5, Name = "王芳" };
            context.CurrentUser = patient;
            var received = new List<string>();
            var messaging = ObjectContainer.Resolve<IMessagingService>();
            // A fresh object serves as the subscriber key, so the unsubscribe below removes only
            // this test's handler.
            var subscriber = new object();
            messaging.Subscribe<AccountMessage>(subscriber, AccountMessage.MessageType.Logout, m => received.Add("Logout"));
            var vm = new MoreViewModel();
            vm.Init();
            Assert.Same(patient, vm.User);

            try
            {
                vm.LogoutCommand.Execute(null);

                await Until(() => received.Count > 0 || dialogs.Toasts.Count > 0);
                // A successful logout publishes the Logout message exactly once and shows nothing,
                // while a refusal publishes nothing and toasts the server's answer.
                Assert.Equal(loggedOut, received.Count == 1);
                Assert.Equal(loggedOut ? new string[0] : new[] { answer }, dialogs.Toasts);
                Assert.NotNull(Last("/services/pt/base/logout"));
            }
            finally
            {
                // This sits in finally so that a failed assertion does not leave the handler on
                // the messaging service that other tests resolve.
                messaging.Unsubscribe<AccountMessage>(subscriber, AccountMessage.MessageType.Logout);
            }

            context.CurrentUser = null;
            // vm.User follows the context's current user rather than keeping the patient it saw at
            // Init.
            Assert.Null(vm.User);
        }
    }
}
