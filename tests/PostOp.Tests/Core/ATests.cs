/*
 * Runs the device service, the SQLite-backed DBService and the IM message store against real
 * temporary database files. Each test builds its own store over a fresh file from NewDb, so no
 * test sees another's rows. The device and token tests also open a second instance over the same
 * data to show what survives a restart.
 */
using System.IO;
using Mirolor.XCore.IM.Models;
using Mirolor.XForms.Services;
using PostOp.Core.Services;
using PostOp.Shared.Models;
using SQLite.Net;
using SQLite.Net.Platform.XamarinAndroid;
using Xamarin.Forms;
using Xunit;

namespace PostOp.Tests.Core
{
    /// <summary>The services the apps register over the device: device, local database, IM store.</summary>
    public class ATests
    {
        /// <summary>
        /// A random file name under the temp folder gives every caller an empty database. The token
        /// test reuses the same connection string for both of its DBService instances, which is how
        /// it reaches the stored row again.
        /// </summary>
        static SQLiteConnectionString NewDb()
        {
            return new SQLiteConnectionString(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".db"), true);
        }

        /// <summary>
        /// Builds an incoming message from sender "7" in the given session. The tests below count
        /// each such message as one unread message of its session.
        /// </summary>
        static MessageStorage Received(string session, string text)
        {
            return new MessageStorage { SessionId = session, Text = text, Sender = "7", BoxType = MessageDirection.Receive };
        }

        [Fact]
        public void TheDeviceKeepsWhatTheAppSetsAndItsIdAcrossStarts()
        {
            Forms.Init(new Android.Content.Context(), null);
            var service = new DeviceService();
            // The property is set on the object Get returns and read back from a later Get. This
            // passes only if Get hands back the same kept device rather than a new one each time.
            service.Get().AppType = 1;

            Assert.Equal(1, service.Get().AppType);
            Assert.False(service.Get().UuidIsEmpty);
            // A second DeviceService must report the same Uuid, so the id is stored rather than
            // made anew for each instance.
            Assert.Equal(service.Get().Uuid, new DeviceService().Get().Uuid);
        }

        [Fact]
        public void TheTokenIsKeptAloneAndOutlivesTheConnection()
        {
            var db = NewDb();
            using (var service = new DBService(new SQLitePlatformAndroid(), db, new XLabs.Serialization.JsonNET.JsonSerializer()))
            {
                // Two SetUserToken calls run on the first connection, and that connection is then
                // disposed. The assertions on the second connection expect "second" to have
                // replaced "first" and to have outlived the dispose.
                service.SetUserToken(new UserTokenTable { Token = "first", UserType = 2 });
                service.SetUserToken(new UserTokenTable { Token = "second", UserType = 2 });
            }
            using (var service = new DBService(new SQLitePlatformAndroid(), db, new XLabs.Serialization.JsonNET.JsonSerializer()))
            {
                Assert.Equal("second", service.GetUserToken().Token);
                // A count of 1 shows that SetUserToken replaces the stored row instead of adding a
                // second one.
                Assert.Equal(1, service.Table<UserTokenTable>().Count());
                service.DeleteUserToken();
                Assert.Null(service.GetUserToken());
            }
        }

        [Fact]
        public void AStoredMessageUpdatesItsRowAndItsConversationUntilRead()
        {
            using (var storage = new IMStorageService(new SQLitePlatformAndroid(), NewDb()))
            {
                var message = Received("g1", "hello");
                // The same message object, edited, is stored again and must return the same id, so
                // the second call updates its row. The g2 message then opens a second session for
                // user 5.
                var id = storage.InsertOrUpdate(5, message);
                message.Text = "hello again";
                Assert.Equal(id, storage.InsertOrUpdate(5, message));
                storage.InsertOrUpdate(5, Received("g2", "other"));

                // Trace: g1 holds one row whose text is "hello again". Its session snippet follows
                // that latest text. Its unread count is 1, from its single received message. User
                // 5's total is 2: one unread in g1 and one in g2.
                Assert.Single(storage.GetHistoryMessages(5, "g1", 0, 20));
                var session = storage.GetSessionList(5).Find(s => s.ThreadId == "g1");
                Assert.Equal("hello again", session.Snippet);
                Assert.Equal(1, session.UnreadCount);
                Assert.Equal(2, storage.AllUnreadCount(5));

                // ResetUnreadMessage takes only the thread id. The total drops from 2 to 1, and
                // g1's count drops to 0.
                storage.ResetUnreadMessage("g1");
                Assert.Equal(1, storage.AllUnreadCount(5));
                Assert.Equal(0, storage.GetSessionList(5).Find(s => s.ThreadId == "g1").UnreadCount);

                // Deleting g2 removes both its messages and its unread count, so the total falls
                // from 1 to 0.
                storage.DeleteGroupMessage(5, "g2");
                Assert.Empty(storage.GetHistoryMessages(5, "g2", 0, 20));
                Assert.Equal(0, storage.AllUnreadCount(5));
            }
        }

        [Fact]
        public void HistoryComesInPagesBeforeTheOldestShownOldestFirst()
        {
            using (var storage = new IMStorageService(new SQLitePlatformAndroid(), NewDb()))
            {
                // Adds 25 messages, m1 to m25, for user 5 in g1. One message for user 6 goes into
                // the same thread afterwards and must not appear in user 5's pages.
                for (int i = 1; i <= 25; i++)
                    storage.InsertOrUpdate(5, Received("g1", "m" + i));
                storage.InsertOrUpdate(6, Received("g1", "someone else's"));

                // Starting from id 0 returns the newest 20, ordered oldest first: m6 through m25.
                var latest = storage.GetHistoryMessages(5, "g1", 0, 20);
                Assert.Equal("m6", latest[0].Text);
                Assert.Equal("m25", latest[19].Text);
                // Paging back passes the id of the oldest shown message, m6. Only m1 to m5 come
                // before it, oldest first. User 6's message was inserted last, so its larger id
                // falls outside "before m6" even with user -1.
                var before = storage.GetHistoryMessages(-1, "g1", latest[0].Id, 20);
                Assert.Equal(5, before.Count);
                Assert.Equal("m1", before[0].Text);
            }
        }

        [Fact]
        public void ASessionIsSetOncePerUserAndThread()
        {
            using (var storage = new IMStorageService(new SQLitePlatformAndroid(), NewDb()))
            {
                var data = new IMStorageData { MemberIds = "5", SessionType = 1, SessionThreadId = 900 };
                // The second SetSession call with the same data must not add a session. One
                // session remains for member "5" in thread "900".
                storage.SetSession(data, 5, "client-5");
                storage.SetSession(data, 5, "client-5");

                var sessions = storage.GetSessionList(new System.Collections.Generic.List<string> { "5" }, "900");
                Assert.Single(sessions);
                Assert.Equal("client-5", sessions[0].ContactId);
                // The member list filters the sessions, so member "6" gets none in the same
                // thread.
                Assert.Empty(storage.GetSessionList(new System.Collections.Generic.List<string> { "6" }, "900"));
            }
        }
    }
}
