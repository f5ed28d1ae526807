/*
 * Drives the patient's check-in, doctor application, QR scan and doctor search view models against
 * CoreTestServer. Its Handler scripts each reply, and its Requests list records what was sent.
 * Dialog and navigation services are DispatchProxy Recorders, so a test proves what the user saw
 * from the name and first argument of the latest recorded call. Commands finish asynchronously, so
 * every test polls with Until for a visible effect before asserting. A test shows that nothing was
 * sent by comparing request counts taken before and after a command.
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
using PostOp.Shared.ViewModels.Patients;
using PostOp.Tests.Core;
using Xunit;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    using Doctor = PostOp.Shared.Models.Doctor;

    /// <summary>
    /// The patient's daily check-in and finding a doctor (search, QR code, application form).
    /// </summary>
    public class DTests
    {
        /// <summary>Records every call made on the interface it stands for; Task results are done.</summary>
        public class Recorder : DispatchProxy
        {
            /// <summary>
            /// Each entry keeps the method name, its arguments and, for a generic method, its type
            /// arguments; that is how a test sees the view model type passed to PushAsync&lt;T&gt;.
            /// Types is empty for non-generic calls. The list is guarded by locking itself, since
            /// calls arrive from task threads.
            /// </summary>
            public readonly List<(string Name, object[] Args, Type[] Types)> Calls = new List<(string, object[], Type[])>();

            /// <summary>
            /// Property accessors reach here too, as get_ and set_ calls, so setting a property on
            /// the proxied interface is recorded like any method.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args)
            {
                lock (Calls)
                    Calls.Add((method.Name, args, method.IsGenericMethod ? method.GetGenericArguments() : Type.EmptyTypes));
                var type = method.ReturnType;
                if (type == typeof(Task))
                    return Task.CompletedTask;
                // A Task<T> gets a finished task holding default(T), built by closing
                // Task.FromResult over T through reflection: Task<bool> yields false and
                // Task<string> yields null.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Task<>))
                {
                    var result = type.GetGenericArguments()[0];
                    return typeof(Task).GetMethod("FromResult").MakeGenericMethod(result)
                        .Invoke(null, new[] { result.IsValueType ? Activator.CreateInstance(result) : null });
                }
                // Other value types get their default value, and void or reference returns get
                // null.
                return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            }

            /// <summary>
            /// True once any call with that name has been recorded, whatever its arguments.
            /// </summary>
            public bool Has(string name) { lock (Calls) return Calls.Any(c => c.Name == name); }
        }

        /// <summary>
        /// Both the camera scan and the picture scan hand back whatever Text holds at that moment,
        /// so a test can change Text between scans.
        /// </summary>
        class Scanner : IRichScanService
        {
            public string Text;
            public Task<string> Scan() { return Task.FromResult(Text); }
            public Task<string> ScanPicture() { return Task.FromResult(Text); }
        }

        Recorder dialog;
        Recorder navigation;

        /// <summary>
        /// Each test gets a patient-token container (user type 1) with recording dialog and
        /// navigation proxies and the real patient services as singletons. The proxies are cast
        /// back to Recorder so their calls can be read.
        /// </summary>
        public DTests()
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "patient-token", AppVersion = "3.0", UserType = 1 });
            var d = DispatchProxy.Create<IDialogService, Recorder>();
            var n = DispatchProxy.Create<INavigationService, Recorder>();
            ObjectContainer.RegisterInstance(d);
            ObjectContainer.RegisterInstance(n);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientBaseService, PostOp.Core.Services.PatientBaseService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientTeamService, PostOp.Core.Services.PatientTeamService>(LifeStyle.Singleton);
            dialog = (Recorder)(object)d;
            navigation = (Recorder)(object)n;
        }

        /// <summary>
        /// Polls up to 300 times at 50 ms, about 15 seconds. It ends with an assert, so a condition
        /// that is never met fails the test instead of letting it carry on.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Copies the matching requests under the list's lock, so a count taken here stays fixed
        /// while the server keeps recording.
        /// </summary>
        static List<CoreTestServer.Received> Sent(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Path == path).ToList();
        }

        /// <summary>
        /// Returns the first argument of the latest call with that name; Last throws if no such
        /// call was made.
        /// </summary>
        static string Message(Recorder recorder, string name)
        {
            lock (recorder.Calls)
                return recorder.Calls.Last(c => c.Name == name).Args[0] as string;
        }

        [Fact]
        public async Task OnlyTheDaysFirstCheckInShowsThePointsItGave()
        {
            // The handler reads first on every reply, so setting it to false later changes what
            // the next check-in is told.
            var first = true;
            CoreTestServer.Handler = r => new Reply
            {
                Body = "{\"isFirstCheckIn\":" + (first ? "true" : "false") + ",\"reassureCount\":3,\"tomorrowReassureCount\":4,\"reassureTotalCount\":10,\"reassureRanking\":2}"
            };
            var sign = new SignViewModelV2();
            SignSuccessEventArgs shown = null;
            sign.SignSuccessHandler += (s, e) => shown = e;

            sign.SignCommand.Execute(null);
            await Until(() => shown != null);

            // The today, tomorrow, ranking and total figures come from reassureCount 3,
            // tomorrowReassureCount 4, reassureRanking 2 and reassureTotalCount 10 in the reply.
            Assert.Equal((3, 4, 2, 10), (shown.DXWToday, shown.DXWTomorrow, sign.Row, sign.ReassuredTotal));

            first = false;
            var again = new SignViewModelV2();
            // This handler would clear shown if the repeat check-in raised the event; shown still
            // being set afterwards proves the event was not raised.
            again.SignSuccessHandler += (s, e) => shown = null;
            again.SignCommand.Execute(null);
            await Until(() => dialog.Has("Toast"));

            Assert.NotNull(shown);
            Assert.Equal("今天已经报过平安了", Message(dialog, "Toast"));
        }

        [Fact]
        public async Task TheApplicationNeedsANameAndSendsTheDatesOfThePatientsStatus()
        {
            CoreTestServer.Handler = r => new Reply { Body = "申请已发送" };
            var apply = new AddDoctorViewModel();
            apply.Init(new GoodDoctor { Doctor = new Doctor { Id = 12 } });
            // Counted before sending so the blank-name attempt can be shown to add no request.
            var before = Sent("/services/pt/team/doctor/apply").Count;

            apply.SendCommand.Execute(null);

            // The alert is read right after Execute with no await in between, so the missing name
            // is caught before anything asynchronous starts.
            Assert.Equal("请填写患者姓名", Message(dialog, "Alert"));
            Assert.Equal(before, Sent("/services/pt/team/doctor/apply").Count);

            apply = new AddDoctorViewModel();
            apply.Init(new GoodDoctor { Doctor = new Doctor { Id = 12 } });
            apply.PatientName = "李明";
            apply.AttendanceIndex = (int)AttendanceStatus.Discharged;
            apply.DischargeDate = new DateTime(2024, 3, 8);
            apply.SendCommand.Execute(null);
            await Until(() => navigation.Has("PopAsync"));

            // The query is unescaped before matching, so the separators and date compare as plain
            // text.
            var query = Uri.UnescapeDataString(Sent("/services/pt/team/doctor/apply").Last().Query);
            Assert.Contains("doctorId=12&", query);
            // Statuses that don't apply are sent as empty values, and the discharge date goes out
            // as year-month-day.
            Assert.Contains("attendanceStatus=2&clinicDate=&operationDate=&dischargeDate=2024-03-08&bedNumber=&", query);
            Assert.Equal("申请已发送", Message(dialog, "Toast"));
        }

        [Fact]
        public async Task AScannedCardOpensTheApplicationForADoctorNotYetLinked()
        {
            var scanner = new Scanner { Text = "this is no card" };
            ObjectContainer.RegisterInstance<IRichScanService>(scanner);
            // Every request gets the same doctor reply; isRelative false is the not-yet-linked
            // case that should open the application.
            CoreTestServer.Handler = r => new Reply { Body = "{\"doctor\":{\"id\":12,\"name\":\"王医生\"},\"isRelative\":false}" };

            new RichScanViewModel().ScanCommand.Execute(null);
            await Until(() => dialog.Has("Toast"));
            Assert.Equal("不是医生的二维码", Message(dialog, "Toast"));

            // The second scan goes through the picture path with a card link carrying doctorId 12,
            // which the info request must pass on.
            scanner.Text = "http://127.0.0.1/services/dr/base/card/byDoctor?doctorId=12";
            new RichScanViewModel().ScanPictureCommand.Execute(null);
            await Until(() => navigation.Has("PushAsync"));

            Assert.Contains("doctorId=12", Sent("/services/pt/team/doctor/info").Last().Query);
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            // The pushed view model type is the generic argument Recorder keeps in Types, and the
            // doctor from the reply arrives as the first argument.
            Assert.Equal(typeof(AddDoctorViewModel), push.Types[0]);
            Assert.Equal("王医生", ((GoodDoctor)push.Args[0]).Doctor.Name);
        }

        [Fact]
        public async Task TheDoctorSearchAsksNothingForABlankKeyAndPagesOnLoadMore()
        {
            // Page 0 answers with doctor 1 and any other page with doctor 2, out of two pages in
            // all, so the ids in the list show which pages were fetched.
            CoreTestServer.Handler = r => new Reply
            {
                Body = "{\"totalPages\":2,\"content\":[{\"doctor\":{\"id\":" + (r.Query.Contains("pageNumber=0") ? 1 : 2) + "}}]}"
            };
            var search = new NewDoctorSearchViewModel { Key = "  " };
            var before = Sent("/services/pt/team/doctors/search").Count;

            search.OnViewAppearing();
            search.SearchCommand.Execute(null);
            // A fixed wait is used here because a request that must not happen can't be polled
            // for.
            await Task.Delay(200);
            Assert.Equal(before, Sent("/services/pt/team/doctors/search").Count);

            search = new NewDoctorSearchViewModel { Key = "王" };
            search.SearchCommand.Execute(null);
            // Load more is only tried once the first page reports that more remain.
            await Until(() => search.CanLoadMoreData);
            search.LoadMoreCommand.Execute(null);
            await Until(() => search.ViewModelList.Count == 2);

            Assert.Equal(new long[] { 1, 2 }, search.ViewModelList.Select(d => d.Doctor.Id));
            // After page 2 of 2 there is nothing left to load.
            Assert.False(search.CanLoadMoreData);
        }
    }
}
