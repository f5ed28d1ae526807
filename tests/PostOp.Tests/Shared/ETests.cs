/*
 * Covers the patient's pennants, group-chat settings, doctor card paging, message centre and group
 * chat. Each test scripts CoreTestServer replies per path and reads dialog, navigation and IM
 * calls from DTests' Recorder proxies. Every test instance opens its own SQLite IM store in a
 * random temp file. It also sets patient 7 as the current user, matching the current member in the
 * shared Detail group. Tests poll with Until for an effect, compare request counts to prove
 * nothing was sent, and unescape queries before matching their text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.Services;
using Mirolor.XForms.Services;
using PostOp.Shared.Models;
using PostOp.Shared.Services;
using PostOp.Shared.ViewModels;
using PostOp.Shared.ViewModels.Patients;
using PostOp.Tests.Core;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using Xunit;
using IMMessageModel = Mirolor.XCore.IM.Models;
using Recorder = PostOp.Tests.Shared.DTests.Recorder;
using Reply = PostOp.Tests.Core.CoreTestServer.Reply;

namespace PostOp.Tests.Shared
{
    /// <summary>
    /// The patient's doctors, pennants, message centre and chats.
    /// </summary>
    public class ETests
    {
        /// <summary>
        /// Group 5 has session id g1 and team 3, with one doctor and one patient. The current
        /// member is user 7, the same id as the current patient, and carries no disturb flag, so
        /// its disturb setting starts off.
        /// </summary>
        const string Detail = "{\"chatGroupDto\":{\"id\":5,\"groupId\":\"g1\",\"groupName\":\"骨科组\",\"groupType\":0,\"teamId\":3},"
            + "\"doctors\":[{\"userId\":1,\"userName\":\"王医生\",\"nickName\":\"王大夫\",\"trueName\":true,\"voipAccount\":\"voip1\"}],"
            + "\"patients\":[{\"userId\":7,\"userName\":\"李明\",\"nickName\":\"小李\",\"voipAccount\":\"voip7\"}],"
            + "\"currentMember\":{\"userId\":7,\"userName\":\"李明\",\"nickName\":\"小李\",\"voipAccount\":\"voip7\"}}";

        readonly Recorder dialog;
        readonly Recorder navigation;
        readonly Recorder im;
        /// <summary>
        /// The real SQLite store, kept so tests can seed messages that the view models then read.
        /// </summary>
        readonly IMStorageService storage;

        public ETests()
        {
            CoreTestServer.UseContainer(new UserTokenTable { Token = "patient-token", AppVersion = "3.0", UserType = 1 });
            var d = DispatchProxy.Create<IDialogService, Recorder>();
            var n = DispatchProxy.Create<INavigationService, Recorder>();
            var i = DispatchProxy.Create<IIMService, Recorder>();
            // A random file name per test instance keeps the messages stored by one test out of
            // another.
            storage = new IMStorageService(new SQLitePlatformAndroid(), new SQLiteConnectionString(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"), true));
            ObjectContainer.RegisterInstance(d);
            ObjectContainer.RegisterInstance(n);
            ObjectContainer.RegisterInstance(i);
            ObjectContainer.RegisterInstance<IIMStorageService>(storage);
            ObjectContainer.Register<IContextService, ContextService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientTeamService, PostOp.Core.Services.PatientTeamService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientChatService, PostOp.Core.Services.PatientChatService>(LifeStyle.Singleton);
            ObjectContainer.Register<IPatientPortalService, PostOp.Core.Services.PatientPortalService>(LifeStyle.Singleton);
            // Set after ContextService is registered as a singleton, so every later resolve sees
            // this patient.
            ObjectContainer.Resolve<IContextService>().CurrentUser = new PostOp.Shared.Models.Patient { Id = 7, Name = "李明" };
            dialog = (Recorder)(object)d;
            navigation = (Recorder)(object)n;
            im = (Recorder)(object)i;
        }

        /// <summary>
        /// Polls up to 300 times 50 ms apart, then asserts, so a condition never met fails the
        /// test.
        /// </summary>
        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                await Task.Delay(50);
            Assert.True(done());
        }

        /// <summary>
        /// Copied under the lock so the result doesn't shift while requests keep arriving.
        /// </summary>
        static List<CoreTestServer.Received> Sent(string path)
        {
            lock (CoreTestServer.Requests)
                return CoreTestServer.Requests.Where(r => r.Path == path).ToList();
        }

        /// <summary>
        /// Returns the query of the latest request to that path with escapes undone; throws if none
        /// was sent.
        /// </summary>
        static string Query(string path)
        {
            return Uri.UnescapeDataString(Sent(path).Last().Query);
        }

        static int Calls(Recorder recorder, string name)
        {
            lock (recorder.Calls)
                return recorder.Calls.Count(c => c.Name == name);
        }

        /// <summary>
        /// Returns the latest call with that name as recorded, including its generic type
        /// arguments; throws if there was none.
        /// </summary>
        static (string Name, object[] Args, Type[] Types) Last(Recorder recorder, string name)
        {
            lock (recorder.Calls)
                return recorder.Calls.Last(c => c.Name == name);
        }

        [Fact]
        public void TheChatListIsDrawnByTheChatView()
        {
            // The renderer the platform makes for the element (making one would start a chat view).
            var handler = typeof(Xamarin.Forms.Platform.Android.Platform).GetMethod("GetHandlerType", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { typeof(Mirolor.XForms.Controls.ChatListView) });

            // Exact type equality, so the chat list must map to this renderer itself and not to a
            // subclass of it.
            Assert.Equal(typeof(Mirolor.XForms.Droid.IM.Chatting.ChatViewRenderer), handler);
        }

        [Fact]
        public async Task APennantNeedsWordsAndIsSentToTheDoctor()
        {
            // Every request is answered with the success text, which the view model then shows as
            // its toast.
            CoreTestServer.Handler = r => new Reply { Body = "锦旗已送出" };
            var banner = new BannerSendingViewModel();
            banner.Init(new PostOp.Shared.Models.Doctor { Id = 12 });
            var before = Sent("/services/pt/team/pennants").Count;

            banner.Message = "  ";
            // The toast is read straight after Execute, so whitespace-only words are rejected
            // before anything asynchronous runs.
            banner.SendBannerCommand.Execute(null);
            Assert.Equal("请输入锦旗内容", Last(dialog, "Toast").Args[0]);
            Assert.Equal(before, Sent("/services/pt/team/pennants").Count);

            banner = new BannerSendingViewModel();
            banner.Init(new PostOp.Shared.Models.Doctor { Id = 12 });
            banner.Message = " 妙手回春 ";
            banner.SendBannerCommand.Execute(null);
            // Waits for the view model's SendBannner flag before reading the request.
            await Until(() => banner.SendBannner);

            // The words are trimmed before sending: the padded text goes out without its
            // surrounding spaces.
            Assert.Contains("doctorId=12&message=妙手回春", Query("/services/pt/team/pennants"));
            Assert.Equal("锦旗已送出", Last(dialog, "Toast").Args[0]);
        }

        [Fact]
        public async Task ASwitchSendsOnlyAChangeAndStandsBackWhenTheServerRefuses()
        {
            var refuse = false;
            // refuse is read on each request and switches the reply to a 400 carrying the failure
            // text.
            CoreTestServer.Handler = r => refuse ? new Reply { Status = 400, Body = "设置失败" } : new Reply { Body = "设置成功" };
            var detail = Newtonsoft.Json.JsonConvert.DeserializeObject<ChatGroupDetail>(Detail);
            var settings = new PostOp.Shared.ViewModels.Patient.GroupChatSettingViewModel();
            settings.Init(detail);
            var before = Sent("/services/pt/chat/disturb").Count;

            // While Disturb still matches the member's flag, the command sends nothing; this is
            // checked at once.
            settings.DisturbSwitchCommand.Execute(null);
            Assert.Equal(before, Sent("/services/pt/chat/disturb").Count);

            settings.Disturb = true;
            settings.DisturbSwitchCommand.Execute(null);
            // A success writes the new value into the detail's CurrentMember, and the request
            // sends it as 1 along with the group's id 5.
            await Until(() => detail.CurrentMember.DisturbFlag);
            Assert.Contains("disturb=1&chatGroupId=5", Query("/services/pt/chat/disturb"));

            refuse = true;
            // Turning the switch off against a refusing server must put it back on, leave the
            // member's flag set and toast the server's text.
            settings.Disturb = false;
            settings.DisturbSwitchCommand.Execute(null);
            await Until(() => settings.Disturb);
            Assert.True(detail.CurrentMember.DisturbFlag);
            Assert.Equal("设置失败", Last(dialog, "Toast").Args[0]);
        }

        [Fact]
        public async Task TheCardsPennantsComePageByPageUntilTheLast()
        {
            CoreTestServer.Handler = r =>
            {
                // The card request gets a doctor name; every other request is answered as a
                // pennant page.
                if (r.Path.EndsWith("/doctor/card"))
                    return new Reply { Body = "{\"userName\":\"王医生\"}" };
                var first = r.Query.Contains("pageNumber=0");
                // Page 0 returns 20 pennants and any later page returns 3, for 23 in total over 2
                // pages.
                var items = Enumerable.Range(0, first ? 20 : 3).Select(i => "{\"patientName\":\"p" + i + "\",\"message\":\"谢谢\"}");
                return new Reply { Body = "{\"totalElements\":23,\"totalPages\":2,\"content\":[" + string.Join(",", items) + "]}" };
            };
            var card = new DoctorECardViewModel();
            card.Init(12);
            card.OnViewAppearing();
            // IsFirstAppear turning false signals that the first load has finished.
            await Until(() => !card.IsFirstAppear);
            // With 20 loaded out of 23 counted, more can still load.
            Assert.Equal((20, 23, true), (card.Pennants.Count, card.PennantCount, card.CanLoadMoreData));

            card.LoadMoreCommand.Execute(null);
            await Until(() => card.Pennants.Count == 23);
            Assert.False(card.CanLoadMoreData);
            // After the last page, a further load more must not ask again; a fixed wait is used
            // because an absent request can't be polled for.
            var asked = Sent("/services/pt/team/doctor/pennants").Count;
            card.LoadMoreCommand.Execute(null);
            await Task.Delay(200);
            Assert.Equal(asked, Sent("/services/pt/team/doctor/pennants").Count);
            // The second page was requested as page 1 with a size of 20.
            Assert.Contains("doctorId=12&pageNumber=1&pageSize=20", Query("/services/pt/team/doctor/pennants"));
        }

        [Fact]
        public async Task TheCentreListsTheGroupsConversationsAndCountsWhatIsUnread()
        {
            CoreTestServer.Handler = r =>
            {
                // The IM user info, the session list and, by default, the notices each get their
                // own reply.
                if (r.Path.EndsWith("/userInfo"))
                    return new Reply { Body = "{\"voipAccount\":\"voip7\",\"voipPwd\":\"p\",\"subAccountSid\":\"sub7\",\"subToken\":\"t\"}" };
                if (r.Path.EndsWith("/session/all"))
                    return new Reply { Body = "[{\"id\":5,\"groupId\":\"g1\",\"groupName\":\"骨科组\"},{\"id\":6,\"groupId\":\"g2\",\"groupName\":\"心外组\"}]" };
                // The notice page holds one unread notice and one read notice.
                return new Reply { Body = "{\"totalPages\":1,\"content\":[{\"title\":\"申请结果\",\"isRead\":false},{\"title\":\"旧通知\",\"isRead\":true}]}" };
            };
            // Received messages are seeded under user 7: one in session g1, which is one of the
            // server's groups, and one in a session the server doesn't list.
            storage.InsertOrUpdate(7, new IMMessageModel.MessageStorage { SessionId = "g1", Text = "按时换药", BoxType = IMMessageModel.MessageDirection.Receive });
            storage.InsertOrUpdate(7, new IMMessageModel.MessageStorage { SessionId = "support", Text = "您好", BoxType = IMMessageModel.MessageDirection.Receive });
            var center = new MessageCenterViewModel();

            center.Init();
            // Waits for both the notices and the count. Of the 3 unread, the unread notice is the
            // one that opening the notices takes away below.
            await Until(() => center.LatestNotice != null && center.NotReadMessagesCount == 3);

            // The IM service is registered with the voip account from the user info as its third
            // argument, and the context keeps that account as the sender id.
            Assert.Equal("voip7", Last(im, "Register").Args[2]);
            Assert.Equal("voip7", ObjectContainer.Resolve<IContextService>().SenderVoipId);
            var g1 = center.ViewModelList.Single(s => s.ThreadId == "g1");
            // The g1 row joins the server's group name and id with the stored message, shown as
            // its snippet with one unread.
            Assert.Equal(("骨科组", "按时换药", 1, 5L), (g1.Name, g1.Snippet, g1.UnreadCount, g1.ChatGroupId));
            // Only the server's two groups appear, in any order; the other stored session gets no
            // row.
            Assert.Equal(new[] { "g1", "g2" }, center.ViewModelList.Select(s => s.ThreadId).OrderBy(t => t));
            Assert.Equal("申请结果", center.LatestNotice.Title);

            // Opening the notices lowers the unread count by one and pushes the message list.
            center.NoticeCommand.Execute(null);
            Assert.Equal(2, center.NotReadMessagesCount);
            Assert.Equal(typeof(MessageListViewModel), Last(navigation, "PushAsync").Types[0]);
        }

        [Fact]
        public async Task TheChatLoadsItsGroupAndSendsAWebPagesMessageConfirmingItOnce()
        {
            // Replies by path: the group detail, a single gift application, the notice text, and
            // "1" for anything else, including the chat send.
            CoreTestServer.Handler = r =>
            {
                if (r.Path.EndsWith("/groupMemberById"))
                    return new Reply { Body = Detail };
                if (r.Path.EndsWith("/imApplications"))
                    return new Reply { Body = "[{\"id\":1,\"applicationName\":\"鲜花\",\"points\":1,\"imApplicationType\":4}]" };
                if (r.Path.EndsWith("/msg"))
                    return new Reply { Body = "王医生: 请按时复查" };
                return new Reply { Body = "1" };
            };
            var chat = new IMMessageListViewModel();
            chat.Init(Newtonsoft.Json.JsonConvert.DeserializeObject<ChatGroupDetail>(Detail));
            chat.OnViewAppearing();
            // Waits until the notice, the gift permission and both members have all loaded.
            await Until(() => chat.NotifyMessage != null && chat.CanSendGift && chat.Members != null && chat.Members.Count() == 2);

            Assert.True(chat.CanSendGift);
            Assert.Equal("王医生: 请按时复查", chat.NotifyMessage);
            // The doctor is listed by user name and the patient by nickname.
            Assert.Equal(new[] { "王医生", "小李" }, chat.Members.Select(m => m.Name));
            // The proxy records property setters as set_ calls, so this shows the chat made g1 the
            // current IM session.
            Assert.Equal("g1", Last(im, "set_CurrentConversationSessionId").Args[0]);
            // The settings command opens the group chat settings page.
            chat.SettingCommand.Execute(null);
            Assert.Equal(typeof(PostOp.Shared.ViewModels.Patient.GroupChatSettingViewModel), Last(navigation, "PushAsync").Types[0]);

            var messaging = ObjectContainer.Resolve<IMessagingService>();
            // A gift is raised as an IMApplication message on the shared messaging service, and
            // the open chat handles it.
            messaging.Send(IMMessage.Instance, IMMessage.IMApplication, new IMApplicationMessage { Title = "感谢信", PhotoUrl = "letter.png", Points = 5 }.ToSend());
            await Until(() => chat.IsGiftSendedSuccess);
            // The IM message is addressed to session g1 from the current member's voip account.
            // Its user data is the member's nickname followed by the separator.
            var sent = (IMMessageModel.Message)Last(im, "SendMessage").Args[0];
            Assert.Equal(("g1", "voip7", "小李|$|"), (sent.SessionId, sent.SenderId, sent.UserData));
            // Stamped as the chat view's own sends are (eight hours back, shown eight hours on).
            Assert.InRange(sent.SendTime, DateTime.Now.AddHours(-8).AddMinutes(-1), DateTime.Now.AddHours(-8).AddMinutes(1));
            // The server receives the send with a gift placeholder as its content and message type
            // 8.
            Assert.Contains("groupId=g1&content=[礼物]&messageType=8", Query("/services/pt/chat/send"));
            // TmpMessageStorage holds the sent gift, here with its 5 points.
            Assert.Equal(5, chat.TmpMessageStorage.Points);

            // With the gift image turned off, a second gift still sends and leaves no pending
            // storage behind.
            chat.NeedNotShowGiftImage = true;
            messaging.Send(IMMessage.Instance, IMMessage.IMApplication, new IMApplicationMessage { Title = "鲜花", PhotoUrl = "flower.png", Points = 1 }.ToSend());
            await Until(() => Calls(im, "SendMessage") == 2 && chat.IsGiftSendedSuccess && chat.TmpMessageStorage == null);
            chat.OnPoped();
        }
    }
}
