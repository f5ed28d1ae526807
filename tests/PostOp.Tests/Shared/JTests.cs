/*
 * Drives the doctor's workbench, daily counts, GPS check-in and ranking view models against the
 * in-process CoreTestServer, and checks both the requests they send and the state they end in. The
 * constructor registers real Core services in ObjectContainer but replaces dialogs and navigation
 * with recording proxies and the geolocator with a settable Locator. Each test therefore sets the
 * position and the server replies by assigning fields before it acts. View models finish
 * asynchronously, so tests poll with Until and read captured requests through Sent, which locks
 * the shared CoreTestServer.Requests list. The last test instead drives the Android
 * GeolocatorService through the LocationManager's test providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Locations;
using Mirolor.XCore;
using Mirolor.XCore.Services;
using PostOp.Core.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Doctors;
using PostOp.Tests.Core;
using XLabs.Platform.Services.Geolocation;
using Xunit;
using Recorder = PostOp.Tests.Shared.DTests.Recorder;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    /// <summary>
    /// The doctor's workbench and work log: the dynamics' pages and category, the typed counts,
    /// GPS check-in and out, the rankings, and the device position behind them.
    /// </summary>
    public class JTests
    {
        /// <summary>
        /// Settable device position: IsGeolocationEnabled mirrors Enabled, and GetPositionAsync
        /// ignores timeout and heading, returning Fix when set and otherwise an already-cancelled
        /// task, so awaiting it throws a TaskCanceledException.
        /// </summary>
        class Locator : IGeolocator
        {
            /// <summary>
            /// Public fields so a test can switch location off, or supply a fix, between view model
            /// instances.
            /// </summary>
            public bool Enabled = true;
            public Position Fix;

            public bool IsGeolocationEnabled { get { return Enabled; } }

            public Task<Position> GetPositionAsync(int timeout, bool includeHeading = false)
            {
                // Task.FromCanceled only accepts a token whose cancellation is already requested,
                // which is why the token is built with true.
                return Fix != null ? Task.FromResult(Fix) : Task.FromCanceled<Position>(new System.Threading.CancellationToken(true));
            }
        }

        readonly Recorder dialog;
        readonly Recorder navigation;
        readonly Locator locator = new Locator();
        /// <summary>
        /// Reply bodies keyed by "METHOD /path"; each entry receives the request so one body can
        /// vary with the query, and any unmatched request is answered with an empty JSON object.
        /// </summary>
        readonly Dictionary<string, Func<CoreTestServer.Received, string>> replies = new Dictionary<string, Func<CoreTestServer.Received, string>>();

        public JTests()
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "doctor-token", AppVersion = "3.0", UserType = 2 });
            var d = DispatchProxyOf<IDialogService>();
            var n = DispatchProxyOf<INavigationService>();
            ObjectContainer.RegisterInstance(d);
            ObjectContainer.RegisterInstance(n);
            ObjectContainer.RegisterInstance<IGeolocator>(locator);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorWorkLogService, DoctorWorkLogService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorPortalService, DoctorPortalService>(LifeStyle.Singleton);
            ObjectContainer.Register<IDoctorCmsService, DoctorCmsService>(LifeStyle.Singleton);
            dialog = (Recorder)(object)d;
            navigation = (Recorder)(object)n;
            // Cleared so that Sent sees only the requests made by this test instance.
            lock (CoreTestServer.Requests)
                CoreTestServer.Requests.Clear();
            // The table is read when each request arrives, so entries a test adds after
            // construction still apply.
            CoreTestServer.Handler = r =>
            {
                Func<CoreTestServer.Received, string> reply;
                return new Reply { Body = replies.TryGetValue(r.Method + " " + r.Path, out reply) ? reply(r) : "{}" };
            };
        }

        /// <summary>
        /// The returned object implements T and derives from Recorder, so every interface call
        /// lands in the Recorder's call log.
        /// </summary>
        static T DispatchProxyOf<T>()
        {
            return System.Reflection.DispatchProxy.Create<T, Recorder>();
        }

        /// <summary>
        /// Polls up to 300 times at 50 ms (about 15 seconds), then asserts, so a condition that
        /// never holds fails the test instead of hanging it.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Queries are percent-decoded so asserts can match literal text, for example a timestamp
        /// with a space, and they are copied into a list while the lock is held.
        /// </summary>
        static List<string> Sent(string method, string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Method == method && r.Path == path).Select(r => Uri.UnescapeDataString(r.Query)).ToList();
        }

        /// <summary>
        /// Last throws when no toast exists yet, so callers first wait for one, as the check-in
        /// test does before its first read.
        /// </summary>
        string Toast()
        {
            lock (dialog.Calls)
                return dialog.Calls.Last(c => c.Name == "Toast").Args[0] as string;
        }

        [Fact]
        public async Task TheWorkbenchPagesTheDynamicsOfOneCategoryAndBadgesTheTabs()
        {
            // The expected badges take dynamicCount and newPatientCount first and
            // unConfirmInviteCount last, with 0 in the third slot, which this reply never fills.
            replies["GET /services/dr/workLog/portal"] = r => "{\"dynamicCount\":3,\"newPatientCount\":2,\"unConfirmInviteCount\":1}";
            replies["GET /services/v2/dr/portal/dynamic/category"] = r => "{\"1\":\"主要医嘱\",\"3\":\"用药指导\"}";
            // The patient name shows which request was answered: "B" for page 1, "C" for category
            // 3, otherwise "A"; totalPages 2 means one load-more reaches the last page.
            replies["GET /services/v2/dr/portal/dynamic"] = r => "{\"totalPages\":2,\"content\":[{\"patientName\":\"" + (r.Query.Contains("pageNumber=1") ? "B" : r.Query.Contains("followupItemType=3") ? "C" : "A") + "\"}]}";
            replies["GET /services/v2/dr/cms/adv"] = r => "[{\"name\":\"活动\",\"picUrl\":\"files/1.jpg\",\"linkUrl\":\"http://ad.example/1\"}]";
            var vm = new WorkBenchViewModel();
            List<int> badges = null;
            vm.SetBadgesDelegate = b => badges = b;

            vm.OnViewAppearing();
            // Waits for IsFirstAppear to clear as well as for the first page, so the badge and
            // picture asserts see a finished first load.
            await Until(() => vm.ViewModelList.Count == 1 && !vm.IsFirstAppear);
            Assert.Equal(new List<int> { 3, 2, 0, 1 }, badges);
            Assert.Equal("[\"files/1.jpg\"]", vm.ImageList);

            // Page 1 is appended after page 0, giving "AB", and since it is the last of two pages
            // CanLoadMoreData turns false.
            vm.LoadMoreCommand.Execute(null);
            await Until(() => vm.ViewModelList.Count == 2);
            Assert.Equal("AB", string.Concat(vm.ViewModelList.Select(p => p.PatientName)));
            Assert.False(vm.CanLoadMoreData);

            // The drop-down offers an all-dynamics entry followed by the categories in reply
            // order; picking index 2 selects category 3 and reloads the list from page 0,
            // replacing the two loaded entries.
            vm.MessageTypeCommand.Execute(null);
            var shown = (List<DropDownConfig>)dialog.Calls.Last(c => c.Name == "ShowDropDown").Args[0];
            Assert.Equal("全部动态/主要医嘱/用药指导", string.Join("/", shown.Select(c => c.Title)));
            shown[2].Command.Execute(shown[2].DataContext);
            await Until(() => vm.ViewModelList.Count == 1 && vm.ViewModelList[0].PatientName == "C");
            Assert.Equal("用药指导", vm.CategoryText);
            Assert.Contains("pageNumber=0", Sent("GET", "/services/v2/dr/portal/dynamic").Last());

            // Index "5" is outside the one-entry ad list and pushes nothing; after a pause of over
            // a second, index 0 pushes a page whose first two arguments are the ad's name and
            // link.
            vm.AdvTappedCommand.Execute("5");
            Assert.False(navigation.Has("PushAsync"));
            await Task.Delay(1100);
            vm.AdvTappedCommand.Execute("0");
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            Assert.Equal(new object[] { "活动", "http://ad.example/1" }, push.Args.Take(2));
        }

        [Fact]
        public async Task TheDaysCountsAreSavedOnceReadAndChangedWithAnEmptyFieldAsNought()
        {
            // Loaded counts are 1, 2, 3 and 4; the test edits only the clinic and discharged
            // fields.
            replies["GET /services/dr/workLog/treating"] = r => "{\"clinicNumber\":1,\"admissionNumber\":2,\"operationNumber\":3,\"dischargedNumber\":4}";
            var vm = new DailySummaryViewModel();
            // Executed before any data has loaded; the Single read below expects that only one PUT
            // is sent across all three executions.
            vm.ChangeNumberCommand.Execute(null);

            vm.OnViewAppearing();
            await Until(() => vm.DischargedNumber == "4");
            vm.ChangeNumberCommand.Execute(null);
            vm.ClinicNumber = "5";
            vm.DischargedNumber = "";
            vm.ChangeNumberCommand.Execute(null);
            await Until(() => Sent("PUT", "/services/dr/workLog/treating").Count > 0);

            // The one PUT carries today's date and the edited clinic count 5, keeps the loaded
            // admission and operation counts 2 and 3, and sends 0 for the emptied discharged
            // field.
            var sent = Sent("PUT", "/services/dr/workLog/treating").Single();
            Assert.Contains("recordDate=" + DateTime.Today.ToString("yyyy-MM-dd"), sent);
            Assert.Contains("clinicNumber=5&admissionNumber=2&operationNumber=3&dischargedNumber=0", sent);
        }

        [Fact]
        public async Task CheckingInNeedsThePositionAndCheckingOutTheOpenCheckIn()
        {
            // With location off, appearing toasts one message, and a check-in then toasts a
            // different one because no position was obtained.
            locator.Enabled = false;
            var off = new GpsLocationViewModel();
            off.OnViewAppearing();
            await Until(() => dialog.Has("Toast"));
            Assert.Equal("请开启定位服务", Toast());
            off.CheckInCommand.Execute(null);
            await Until(() => Toast() == "未获取到当前位置");

            locator.Enabled = true;
            locator.Fix = new Position { Latitude = 31.23, Longitude = 121.47 };
            // A query whose checkOutTime is empty, in the middle or at the end, opens a check-in
            // and gets only checkInTime back; any other query closes it and gets both times.
            replies["POST /services/dr/workLog/checkIn"] = r => r.Query.Contains("checkOutTime=&") || r.Query.EndsWith("checkOutTime=")
                ? "{\"checkInTime\":\"2026-03-02T08:00:00\"}" : "{\"checkInTime\":\"2026-03-02T08:00:00\",\"checkOutTime\":\"2026-03-02T17:00:00\"}";
            var vm = new GpsLocationViewModel();
            var mapped = false;
            // LoadComplete fires once the position has been read, after which the view model holds
            // the Fix longitude.
            vm.LoadComplete = () => mapped = true;
            vm.OnViewAppearing();
            await Until(() => mapped);
            Assert.Equal(121.47, vm.Longitude);
            // Checking out before checking in is refused at once: the toast is asserted without
            // waiting for any request.
            vm.CheckOutCommand.Execute(null);
            Assert.Equal("请先签到", Toast());

            vm.CheckInCommand.Execute(null);
            await Until(() => vm.IsCheckedIn);
            await Task.Delay(1100);
            vm.CheckOutCommand.Execute(null);
            await Until(() => !vm.IsCheckedIn);

            // Exactly two POSTs: the opening one ends with an empty checkOutTime, and the closing
            // one echoes the returned check-in time as "yyyy-MM-dd HH:mm:ss" followed by today's
            // date as the check-out.
            var sent = Sent("POST", "/services/dr/workLog/checkIn");
            Assert.Equal(2, sent.Count);
            Assert.EndsWith("checkOutTime=", sent[0]);
            Assert.Contains("checkInTime=2026-03-02 08:00:00&checkOutTime=" + DateTime.Today.ToString("yyyy-MM-dd"), sent[1]);
            Assert.Equal("签退成功", Toast());
        }

        [Fact]
        public async Task ARankedDoctorOpensThatDoctorsWorkingTime()
        {
            // The ranking entry pairs a doctor with a check-in record whose doctorId 7 becomes the
            // navigation argument.
            replies["GET /services/dr/workLog/checkIn/top"] = r => "{\"list\":[{\"doctor\":{\"userName\":\"李医生\"},\"checkIn\":{\"doctorId\":7,\"workTimeCount\":240}}]}";
            var top = new TopTenWorkingTimeViewModel();
            top.OnViewAppearing();
            await Until(() => top.Ranking.Count == 1);
            top.DoctorTappedCommand.Execute(top.Ranking[0]);
            var push = navigation.Calls.Single(c => c.Name == "PushAsync");
            // The push is typed by the target view model and an int parameter, and it passes the
            // doctorId from the check-in record.
            Assert.Equal(new[] { typeof(DoctorWorkingTimeViewModel), typeof(int) }, push.Types);
            Assert.Equal(7, push.Args[0]);

            var doctor = new DoctorWorkingTimeViewModel();
            doctor.Init(7);
            doctor.OnViewAppearing();
            await Until(() => Sent("GET", "/services/dr/workLog/checkIn/ranking").Count > 0);
            // The captured query keeps its leading "?" and holds nothing but the doctor id given
            // to Init.
            Assert.Equal("?doctorId=7", Sent("GET", "/services/dr/workLog/checkIn/ranking").Single());
        }

        [Fact]
        public async Task TheDevicePositionComesFromAnEnabledProviderKnownOrNext()
        {
            // SetTestProviderEnabled and SetTestProviderLocation only work on providers already
            // added as test providers on the device, which this test relies on.
            var manager = (LocationManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.LocationService);
            var geolocator = new Mirolor.XPlatforms.Droid.Services.GeolocatorService();
            manager.SetTestProviderEnabled(LocationManager.GpsProvider, false);
            manager.SetTestProviderEnabled(LocationManager.NetworkProvider, false);
            // With both providers disabled the service reports location off and a position request
            // ends cancelled.
            Assert.False(geolocator.IsGeolocationEnabled);
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => geolocator.GetPositionAsync(100));

            manager.SetTestProviderEnabled(LocationManager.GpsProvider, true);
            // With GPS enabled and a last location set, the request completes with that known fix.
            manager.SetTestProviderLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider) { Latitude = 1, Longitude = 2 });
            Assert.Equal(2, (await geolocator.GetPositionAsync(100)).Longitude);

            manager.SetTestProviderEnabled(LocationManager.GpsProvider, false);
            manager.SetTestProviderEnabled(LocationManager.NetworkProvider, true);
            // With only the network provider enabled and no fix yet, the 5-second request stays
            // pending until a location is pushed, then completes with it.
            var waiting = geolocator.GetPositionAsync(5000);
            Assert.False(waiting.IsCompleted);
            manager.SetTestProviderLocation(LocationManager.NetworkProvider, new Location(LocationManager.NetworkProvider) { Latitude = 3, Longitude = 4 });
            Assert.Equal(3, (await waiting).Latitude);
            // GPS is switched back on so later runs start from an enabled provider.
            manager.SetTestProviderEnabled(LocationManager.GpsProvider, true);
        }
    }
}
