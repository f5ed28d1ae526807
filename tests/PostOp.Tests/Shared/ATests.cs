/*
 * Drives the patient app's sign-in, password-reset and initial-password view models against the
 * test server, and records what they show and where they navigate. Start sets the server's reply
 * handler and registers a fresh dialog recorder and a navigation proxy. Each test then fills form
 * fields, fires a command through Tap and polls a probe until it yields an outcome. Requests and
 * navigation calls are kept in static lists. Tests therefore count requests before acting, and
 * Start clears the navigation list, instead of relying on an empty state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Core.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Tests.Core;
using Xunit;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    /// <summary>The sign-in view models of the patient app: their form checks and where they lead.</summary>
    public class ATests
    {
        /// <summary>What the view model showed: "toast ...", "error ...", "success ...".</summary>
        class Dialogs : Mirolor.XForms.Services.BaseDialogService
        {
            /// <summary>
            /// Each entry carries a kind prefix so that Last can tell toasts, errors and successes
            /// apart, and entries pile up for the whole test.
            /// </summary>
            public readonly List<string> Shown = new List<string>();

            public override void Toast(string message, int timeoutSeconds = 3, Action onClick = null, MaskType maskType = MaskType.None, bool centered = true) { Shown.Add("toast " + message); }
            public override void ShowSuccess(string message, int timeout = 3) { Shown.Add("success " + message); }
            public override void ShowError(string message, int timeout = 3) { Shown.Add("error " + message); }
            public override void ShowLoading(string title = null, MaskType? maskType = null) { }
            public override void HideLoading() { }
        }

        /// <summary>Records each navigation call as "Method ViewModel".</summary>
        public class Navigation : DispatchProxy
        {
            /// <summary>
            /// The list is static because DispatchProxy.Create builds the proxy instance itself, so
            /// every proxy writes here and Start clears it.
            /// </summary>
            public static readonly List<string> Calls = new List<string>();

            protected override object Invoke(MethodInfo method, object[] args)
            {
                // A generic call such as PushAsync<SetInitialPasswordViewModel>() is recorded as
                // "PushAsync SetInitialPasswordViewModel", while a plain PopAsync() is recorded as
                // just "PopAsync".
                var vm = method.IsGenericMethod ? " " + method.GetGenericArguments()[0].Name : string.Empty;
                lock (Calls) Calls.Add(method.Name + vm);
                // Task-returning methods get a completed task so that an awaiting view model
                // carries on, and every other method returns null.
                return method.ReturnType == typeof(Task) ? Task.CompletedTask : null;
            }
        }

        static Dialogs dialogs;

        static void Start(Func<CoreTestServer.Received, Reply> handler)
        {
            // The server is given a stored token for user type 2 before the dialog, navigation and
            // service registrations below.
            CoreTestServer.UseContainer(new UserTokenTable { Token = "stored-token", UserType = 2 });
            CoreTestServer.Handler = handler;
            dialogs = new Dialogs();
            lock (Navigation.Calls) Navigation.Calls.Clear();
            ObjectContainer.RegisterInstance<IDialogService>(dialogs);
            ObjectContainer.RegisterInstance(DispatchProxy.Create<INavigationService, Navigation>());
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientBaseService, PatientBaseService>(LifeStyle.Singleton);
        }

        static async Task<string> Tap(ICommand command, Func<string> outcome)
        {
            // Every tap waits 1.1 s first, so successive taps within one test are more than a
            // second apart.
            await Task.Delay(1100);
            command.Execute(null);
            // Polls up to 300 times at 50 ms, about 15 s, and returns the first non-null outcome.
            // On timeout it returns null, which the calling Assert.Equal then reports.
            for (int i = 0; i < 300; i++)
            {
                var seen = outcome();
                if (seen != null)
                    return seen;
                await Task.Delay(50);
            }
            return null;
        }

        static Func<string> Last(string prefix)
        {
            // Returns null until an entry with the prefix appears. Entries are never removed, so a
            // prefix that matches an earlier entry returns at once.
            return () => dialogs.Shown.LastOrDefault(s => s.StartsWith(prefix));
        }

        static Func<string> Navigated()
        {
            return () => { lock (Navigation.Calls) return Navigation.Calls.LastOrDefault(); };
        }

        static List<CoreTestServer.Received> Sent(string path)
        {
            lock (CoreTestServer.Requests) return CoreTestServer.Requests.Where(r => r.Path == path).ToList();
        }

        static string Mobile()
        {
            // An 11-character number, "139" plus the first 8 hex digits of a new GUID, so it
            // differs on each call.
            return "139" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public async Task AResetWithAFaultyFormNeverReachesTheServer()
        {
            Start(r => new Reply { Body = "\"ok\"" });
            // Requests are kept across tests, so the check compares counts before and after rather
            // than expecting none.
            var before = Sent("/services/pt/base/resetCode").Count + Sent("/services/pt/base/resetPwd").Count;
            // A seven-digit number, while Mobile() yields eleven characters.
            var vm = new ForgetPasswordViewModel { Mobile = "1390000" };

            Assert.Equal("toast 请输入正确的手机号", await Tap(vm.GetCodeCommand, Last("toast")));
            vm.Mobile = Mobile();
            // The prefix is the whole expected toast because the toast from the first tap is still
            // in Shown, and a bare "toast" prefix would match it immediately.
            Assert.Equal("toast 请输入验证码", await Tap(vm.ResetCommand, Last("toast 请输入验证码")));
            vm.RandCode = "123456";
            // With a valid mobile and a code now set, the five-character password is the only
            // field left to fail.
            vm.NewPassword = "12345";
            Assert.Equal("toast 密码至少6位", await Tap(vm.ResetCommand, Last("toast 密码")));
            Assert.Equal(before, Sent("/services/pt/base/resetCode").Count + Sent("/services/pt/base/resetPwd").Count);
        }

        [Fact]
        public async Task ARefusedResetShowsTheServersMessageAndStaysAnAcceptedOneGoesBack()
        {
            // Only a body carrying code 000000 is refused, with status 400 and a plain-text body
            // that the view model shows as its error.
            Start(r => r.Body.Contains("randCode=000000")
                ? new Reply { Status = 400, Body = "验证码错误" }
                : new Reply { Body = "\"密码已重置\"" });
            var vm = new ForgetPasswordViewModel { Mobile = Mobile(), RandCode = "000000", NewPassword = "newsecret" };

            Assert.Equal("error 验证码错误", await Tap(vm.ResetCommand, Last("error")));
            // The probe is invoked at once: nothing was navigated after the refusal, and Start
            // cleared any earlier calls.
            Assert.Null(Navigated()());
            vm.RandCode = "246810";
            // Changing only the code lets the same form succeed, after which the view model goes
            // back one page.
            Assert.Equal("PopAsync", await Tap(vm.ResetCommand, Navigated()));
            Assert.Contains("newPassword=newsecret", Sent("/services/pt/base/resetPwd").Last().Body);
        }

        [Fact]
        public async Task TheInitialPasswordIsReplacedOnlyWhenBothEntriesAgree()
        {
            Start(r => new Reply { Body = "\"密码已设置\"" });
            var before = Sent("/services/pt/base/changeDefaultPwd").Count;
            var vm = new SetInitialPasswordViewModel { NewPassword = "mine123", ConfirmPassword = "mine124" };

            Assert.Equal("toast 两次输入密码不一致", await Tap(vm.SaveCommand, Last("toast")));
            Assert.Equal(before, Sent("/services/pt/base/changeDefaultPwd").Count);
            vm.ConfirmPassword = "mine123";
            Assert.Equal("PushToMain RootViewModel", await Tap(vm.SaveCommand, Navigated()));
            Assert.Contains("newPassword=mine123", Sent("/services/pt/base/changeDefaultPwd").Last().Body);
        }

        [Theory]
        [InlineData(true, "PushAsync SetInitialPasswordViewModel")]
        [InlineData(false, "PushToMain RootViewModel")]
        public async Task APatientOnTheInitialPasswordSetsANewOneBeforeGoingOn(bool defaultPwd, string next)
        {
            // The login reply's defaultPwd flag picks the next page: true leads to the
            // initial-password page, false leads straight to the main page.
            Start(r => new Reply { Body = "{\"id\":5,\"name\":\"张三\",\"defaultPwd\":" + (defaultPwd ? "true" : "false") + "}" });
            var vm = new LoginViewModel { Mobile = Mobile(), Password = "526360" };

            Assert.Equal(next, await Tap(vm.LoginCommand, Navigated()));
            // The signed-in user from the reply, id 5, ends up in the shared context service.
            Assert.Equal(5, ObjectContainer.Resolve<IContextService>().CurrentUser.Id);
        }
    }
}
