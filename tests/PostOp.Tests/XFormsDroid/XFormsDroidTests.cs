/*
 * Tests for the Android forms layer. They cover extension-to-MIME lookups, how chat message types
 * map to list row types, an IM service run against a small in-memory object container with
 * callback recorders, and a photo picker driven through its real activities. The IM tests log one
 * account in, send while the other account is away, and then log the other account in to check
 * what reaches it. The picker test posts every view access to the Android main looper and polls
 * until each screen appears.
 */
using System;
using System.Collections.Generic;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Services;
using Mirolor.XForms.Droid;
using Mirolor.XForms.Droid.IM.Chatting;
using Mirolor.XForms.Droid.IM.Services;
using XLabs.Forms;
using XLabs.Platform.Mvvm;
using Xunit;

namespace PostOp.Tests.XFormsDroid
{
    public class MimeTypeTests
    {
        [Fact]
        public void OwnTableKeepsTheFirstTypeOfAnExtensionAndItsIcon()
        {
            // A fresh table is used, so only the two entries added here can match.
            var types = new MimeTypes();
            types.Add(".xyz", "application/x-xyz", 7);
            // Only the case differs from the first extension, so the lookup below expects the
            // first type to win over this one.
            types.Add(".XYZ", "application/other", 8);

            Assert.Equal("application/x-xyz", types.GetMimeType("report.XYZ"));
            Assert.Equal(7, types.GetIcon("application/x-xyz"));
            Assert.Equal("*/*", types.GetMimeType("report.unknownext"));
        }

        [Fact]
        public void ToolsLowerCaseTheNameAndGiveAnyTypeForNoName()
        {
            // Needs a real Android application context, so this test only runs on a device or
            // emulator.
            var context = Android.App.Application.Context;

            // An upper-case file name is expected to resolve the same as its lower-case form.
            Assert.Equal("image/jpeg", MimeTypesTools.GetMimeType(context, "PHOTO.JPG"));
            Assert.Equal("*/*", MimeTypesTools.GetMimeType(context, ""));
            Assert.Equal("*/*", MimeTypesTools.GetMimeType(context, null));
        }
    }

    public class ChattingRowTests
    {
        [Theory]
        [InlineData(MessageType.Text, ChattingRowType.DescriptionRowReceived, ChattingRowType.DescriptionRowTransmit)]
        [InlineData(MessageType.Voice, ChattingRowType.VoiceRowReceived, ChattingRowType.VoiceRowTransmit)]
        [InlineData(MessageType.Image, ChattingRowType.ImageRowReceived, ChattingRowType.ImageRowTransmit)]
        [InlineData(MessageType.File, ChattingRowType.FileRowReceived, ChattingRowType.FileRowTransmit)]
        [InlineData(MessageType.Gift, ChattingRowType.GiftRowReceived, ChattingRowType.GiftRowTransmit)]
        [InlineData(MessageType.Location, ChattingRowType.ChattingSystem, ChattingRowType.ChattingSystem)]
        public void RowKeyOfAMessageTypeGivesItsReceivedAndSentRow(MessageType type, ChattingRowType received, ChattingRowType sent)
        {
            // The row key is "C", the returned code, then "R" for the received row or "T" for the
            // sent row. Location is expected to give the system row for both directions.
            var code = ChattingsRowUtils.getChattingMessageType(type);

            Assert.Equal(received, ChattingRowTypeExtension.GetRowType("C" + code + "R"));
            Assert.Equal(sent, ChattingRowTypeExtension.GetRowType("C" + code + "T"));
        }

        [Fact]
        public void AnImageMessageGetsTheImageRowAndAMissingVoiceFileDoesNotPlay()
        {
            // Both directions are expected to give the received image row for an image message.
            foreach (var direction in new[] { MessageDirection.Receive, MessageDirection.Send })
                Assert.Equal((int)ChattingRowType.ImageRowReceived, ChattingsRowUtils.getMessageRowType(new MessageStorage { MessageType = MessageType.Image, BoxType = direction }));

            var player = new MediaPlayTools();
            // The temp path is never created, so playVoice is expected to return false and leave
            // nothing playing.
            Assert.False(player.playVoice(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "missing-voice.amr"), false));
            Assert.False(player.isPlaying());
        }
    }

    public class IMServiceTests
    {
        /// <summary>
        /// Maps each service type to a factory, and a later registration for the same type replaces
        /// the earlier one. LifeStyle is ignored, so Register builds a new instance on every
        /// Resolve while RegisterInstance always returns the same object. An unregistered type
        /// resolves to null.
        /// </summary>
        class Container : IObjectContainer
        {
            readonly Dictionary<Type, Func<object>> factories = new Dictionary<Type, Func<object>>();

            public void Register<TService, TImplementation>(LifeStyle lifeStyle) where TService : class where TImplementation : class, TService
            {
                factories[typeof(TService)] = () => Activator.CreateInstance<TImplementation>();
            }

            public void RegisterInstance<TService>(TService instance) where TService : class
            {
                factories[typeof(TService)] = () => instance;
            }

            public object Resolve(Type type)
            {
                Func<object> factory;
                return factories.TryGetValue(type, out factory) ? factory() : null;
            }
        }

        /// <summary>
        /// Records what the service reports: received messages, send completions with their error
        /// text, and connection states. Every other callback is a no-op.
        /// </summary>
        class Callbacks : IIMInitCallbacks, IIMMessageCallbacks
        {
            public readonly List<Message> Received = new List<Message>();
            public readonly List<Tuple<Message, string>> Sent = new List<Tuple<Message, string>>();
            public readonly List<ConnectState> States = new List<ConnectState>();

            public Action<string> OnInitError => e => { };
            public Action OnInitSuccessed => () => { };
            public Action<string> OnDisconnect => e => { };
            public Action<ConnectState, string> OnConnectState => (s, e) => States.Add(s);
            public Action OnConnect => () => { };
            public Action<Message> OnReceivedMessage => m => Received.Add(m);
            public Func<int> OnGetOfflineMessage => () => -1;
            public Action<int> OnOfflineMessage => n => { };
            public Action<Message> OnReceiveDeskMessage => m => { };
            /// <summary>
            /// Offline messages go into the same list as live ones, so the receiver's count covers
            /// both ways of delivery.
            /// </summary>
            public Action<List<Message>> OnReceiveOfflineMessage => ms => Received.AddRange(ms);
            public Action<int> OnOfflineMessageCount => n => { };
            public Action<Message, string> OnDownloadCompleted => (m, e) => { };
            public Action<Message, string> OnSendMessageComplete => (m, e) => Sent.Add(Tuple.Create(m, e));
            public Action<Message, string> OnMessageSending => (m, e) => { };
            public Action<GroupNoticeMessage> OnReceiveGroupNoticeMessage => m => { };
        }

        /// <summary>
        /// Sets a new container first, then initialises the app with an activity and registers it
        /// as IXFormsApp, and only then builds the IMService.
        /// </summary>
        static IMService NewService()
        {
            ObjectContainer.SetContainer(new Container());
            var app = new XFormsAppDroid();
            app.Init(new XFormsApplicationDroid());
            ObjectContainer.RegisterInstance<IXFormsApp>(app);
            return new IMService();
        }

        /// <summary>
        /// Builds an outgoing text message stamped with the current local time.
        /// </summary>
        static Message TextMessage(string from, string to, string text)
        {
            var message = new Message(MessageType.Text);
            message.Body.Message = text;
            message.SenderId = from;
            message.ReceiverId = to;
            message.Direction = MessageDirection.Send;
            message.SendTime = DateTime.Now;
            return message;
        }

        [Fact]
        public void MessagesSentToAnAccountAwayReachItAtLoginAndAnAppMessageShowsAsAGift()
        {
            var service = NewService();
            // The "N" format gives 32 hex digits with no hyphens, and the random suffix keeps the
            // accounts of one run apart from those of another.
            var a = "a" + Guid.NewGuid().ToString("N");
            var b = "b" + Guid.NewGuid().ToString("N");
            var sender = new Callbacks();
            // The same recorder serves as both init and message callbacks, so its States list must
            // show the successful connect.
            service.Register("key", "token", a, "pwd", null, null, sender, sender);
            Assert.Contains(ConnectState.ConnectSuccess, sender.States);

            // The application message is converted with ToSend before the sender and receiver are
            // set on the result.
            var app = new IMApplicationMessage { Title = "Gift", Summary = "flowers", PhotoUrl = "http://img.example/f.png" }.ToSend();
            app.SenderId = a;
            app.ReceiverId = b;
            service.SendMessage(TextMessage(a, b, "hello"), false);
            service.SendMessage(app, false);

            // Both sends are expected to complete with an empty error string, and the application
            // message is expected to be reported as a Gift.
            Assert.Equal(2, sender.Sent.Count);
            Assert.All(sender.Sent, s => Assert.Equal(string.Empty, s.Item2));
            Assert.Equal(MessageType.Gift, sender.Sent[1].Item1.Type);

            var receiver = new Callbacks();
            // The second account logs in only after both messages were sent. It is expected to
            // receive them in send order, marked as received, with the gift's photo URL carried as
            // its RemoteUrl.
            service.Register("key", "token", b, "pwd", null, null, receiver, receiver);

            Assert.Equal(2, receiver.Received.Count);
            var text = receiver.Received[0];
            Assert.Equal(MessageType.Text, text.Type);
            Assert.Equal("hello", text.Body.Message);
            Assert.Equal(a, text.SenderId);
            Assert.Equal(MessageDirection.Receive, text.Direction);
            var gift = receiver.Received[1];
            Assert.Equal(MessageType.Gift, gift.Type);
            Assert.Equal("http://img.example/f.png", gift.Body.RemoteUrl);
        }

        [Fact]
        public void ACardMessageIsReportedSentWithoutGoingOut()
        {
            var service = NewService();
            var a = "a" + Guid.NewGuid().ToString("N");
            var callbacks = new Callbacks();
            service.Register("key", "token", a, "pwd", null, null, callbacks, callbacks);
            // The receiver is a random account that never logs in.
            var card = TextMessage(a, "nobody" + Guid.NewGuid().ToString("N"), "card");
            card.Type = MessageType.CardMessage;

            service.SendMessage(card, false);

            // Exactly one completion is expected, for this same instance, with status Success and
            // no error text.
            var sent = Assert.Single(callbacks.Sent);
            Assert.Same(card, sent.Item1);
            Assert.Equal(MessageStatus.Success, card.Status);
            Assert.Equal(string.Empty, sent.Item2);
        }
    }
}

namespace PostOp.Tests.XFormsDroid
{
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Android.OS;
    using Android.Widget;
    using Mirolor.XForms.Droid.Services.PhotoPickerService;

    public class PhotoPickerTests
    {
        /// <summary>
        /// Posts func to the main looper, because Android views must be touched on the UI thread.
        /// The TaskCompletionSource carries its result or exception back to the awaiting test.
        /// </summary>
        static Task<T> OnMain<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            new Handler(Looper.MainLooper).Post(() =>
            {
                try { done.SetResult(func()); }
                catch (Exception ex) { done.SetException(ex); }
            });
            return done.Task;
        }

        /// <summary>
        /// Polls up to 200 times with 25 ms between tries, which is at least five seconds of delay.
        /// It returns the first non-null value and throws TimeoutException if none appears.
        /// </summary>
        static async Task<T> WaitFor<T>(Func<T> probe) where T : class
        {
            for (int i = 0; i < 200; i++)
            {
                var value = await OnMain(probe);
                if (value != null) return value;
                await Task.Delay(25);
            }
            throw new TimeoutException();
        }

        static void WritePicture(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Writes a 4x4 ARGB image as a PNG so that the file is a real decodable picture.
            var bitmap = Android.Graphics.Bitmap.CreateBitmap(4, 4, Android.Graphics.Bitmap.Config.Argb8888);
            using (var stream = File.Create(path))
                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Png, 100, stream);
        }

        [Fact]
        public async Task PickingAPhotoOfAFolderHandsItsPathToTheCaller()
        {
            var sdcard = Path.Combine(Path.GetTempPath(), "postop-sdcard-" + Guid.NewGuid().ToString("N"));
            // Points POSTOP_SDCARD at a unique temp folder, and the finally block clears it again.
            System.Environment.SetEnvironmentVariable("POSTOP_SDCARD", sdcard);
            try
            {
                var photo = Path.Combine(sdcard, "DCIM", "Camera", "a.png");
                WritePicture(photo);
                // Two pictures in two folders, Camera and Pictures, so the group grid below is
                // expected to show two entries.
                WritePicture(Path.Combine(sdcard, "Pictures", "b.png"));

                var activity = new XFormsApplicationDroid();
                Xamarin.Forms.Forms.Init(activity, null);
                var app = new XFormsAppDroid();
                app.Init(activity);
                var container = new XLabs.Ioc.SimpleContainer();
                container.Register<IXFormsApp>(app);
                XLabs.Ioc.Resolver.SetResolver(container);

                var picked = new TaskCompletionSource<List<string>>();
                // Starts the picker on the main thread. The lambda returns 0 only because OnMain
                // needs a result, and TrySetResult tolerates a second callback.
                await OnMain(() => { new PhotoPickerService().PickerPhoto(list => picked.TrySetResult(list)); return 0; });

                // Waits until the group activity is in front and its grid has loaded both folders.
                var groups = await WaitFor(() =>
                {
                    var current = Android.App.Activity.Current as ShowGroupActivity;
                    var grid = current == null ? null : current.FindViewById(Resource.Id.main_grid) as GridView;
                    return grid != null && grid.Adapter != null && grid.Adapter.Count == 2 ? grid : null;
                });
                // Finds the Camera folder by name instead of by position, since the test does not
                // rely on the grid order.
                var camera = await OnMain(() => Enumerable.Range(0, groups.Adapter.Count).First(i => ((ImageBean)groups.Adapter.GetItem(i)).FolderName == "Camera"));
                await OnMain(() => groups.PerformItemClick(null, camera, camera));

                // After the folder click, waits for the image activity, then selects its first
                // image and presses finish.
                var photos = await WaitFor(() => Android.App.Activity.Current as ShowImageActivity);
                await OnMain(() =>
                {
                    var grid = (GridView)photos.FindViewById(Resource.Id.child_grid);
                    return grid.GetChildAt(0).FindViewById(Resource.Id.child_image).PerformClick();
                });
                await OnMain(() => photos.finishBtn.PerformClick());

                // WaitAsync limits the wait to five seconds. Only the Camera picture is expected
                // back, as an existing path.
                var result = await picked.Task.WaitAsync(TimeSpan.FromSeconds(5));
                Assert.Equal(new[] { photo }, result);
                Assert.True(File.Exists(result[0]));
            }
            finally
            {
                // Resets the environment variable and the resolver so later tests do not inherit
                // them.
                System.Environment.SetEnvironmentVariable("POSTOP_SDCARD", null);
                XLabs.Ioc.Resolver.SetResolver(null);
            }
        }
    }
}
