/*
 * Runs a doctor's chat screen end to end on the Android main looper. A minimal container and an
 * in-memory message store back a real IM service, and the chat renderer builds the native view.
 * The test switches the signed-in IM account between the doctor and two patients to send messages
 * both ways. OnMain moves every view access onto the main thread and hands back its result or
 * exception. Messages are sent while signed in as one account and checked after signing in as
 * another, so the order of the Register calls is part of each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Widget;
using Mirolor.XCore;
using Mirolor.XCore.IM;
using Mirolor.XCore.IM.Models;
using Mirolor.XCore.Services;
using Mirolor.XForms.Controls;
using Mirolor.XForms.Droid;
using Mirolor.XForms.Droid.IM.Chatting;
using Mirolor.XForms.Droid.IM.Services;
using XLabs.Forms;
using XLabs.Platform.Mvvm;
using Xunit;

namespace PostOp.Tests.XFormsDroid
{
    public class ChatViewTests
    {
        /// <summary>
        /// Resolve uses the last registration for a type. Register ignores the lifestyle and builds
        /// a new instance on every Resolve, and unregistered types resolve to null.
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
        /// The message store the IM callbacks write to, in memory.
        /// </summary>
        class Storage : IIMStorageService
        {
            readonly List<MessageStorage> messages = new List<MessageStorage>();

            /// <summary>
            /// Replaces a stored message that has the same non-zero Id, and otherwise appends the
            /// message and sets its Id to the new count. For example, the first new message gets Id
            /// 1 and the second Id 2, and saving Id 2 again overwrites it.
            /// </summary>
            public int InsertOrUpdate(int userId, MessageStorage message)
            {
                var index = messages.FindIndex(m => message.Id != 0 && m.Id == message.Id);
                if (index >= 0)
                {
                    messages[index] = message;
                    return message.Id;
                }
                messages.Add(message);
                return message.Id = messages.Count;
            }

            public void Insert(int userId, List<MessageStorage> list)
            {
                list.ForEach(m => InsertOrUpdate(userId, m));
            }

            /// <summary>
            /// Returns every message of the session and ignores the user, starting id and page
            /// size.
            /// </summary>
            public List<MessageStorage> GetHistoryMessages(int userId, string sessionId, int id, int pageSize)
            {
                return messages.Where(m => m.SessionId == sessionId).ToList();
            }

            /// <summary>
            /// The remaining members do nothing, or return zero or empty lists.
            /// </summary>
            public int AllUnreadCount(int userId) { return 0; }
            public void DeleteMessage(int id) { }
            public void DeleteAllMessage(int userId) { }
            public void DeleteSession(int userId, string sessionId) { }
            public void DeleteGroupMessage(int userId, string groupId) { }
            public void InsertSession(int userId, List<string> groupIds) { }
            public List<SessionStorage> GetSessionList(int userId) { return new List<SessionStorage>(); }
            public List<SessionStorage> GetSessionList(List<string> memberIds, string threadId) { return new List<SessionStorage>(); }
            public void SetSession(IMStorageData session, long userId, string clientId) { }
            public List<MessageStorage> GetUnreadMessages(int sessionId) { return new List<MessageStorage>(); }
            public void ResetUnreadMessage(string sessionId) { }
        }

        /// <summary>
        /// Android views may only be touched on the main thread. The work is posted there, and its
        /// result or exception is passed back through the task, so failures surface in the test.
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

        static Mirolor.XCore.IM.Models.Message Text(string from, string to, string text)
        {
            var message = new Mirolor.XCore.IM.Models.Message(MessageType.Text);
            message.Body.Message = text;
            message.SenderId = from;
            message.ReceiverId = to;
            // The session is the receiver's id, which is the same for both patients' messages
            // below.
            message.SessionId = to;
            message.UserData = "|$|";
            message.Direction = MessageDirection.Send;
            message.SendTime = DateTime.Now;
            return message;
        }

        [Fact]
        public async Task AConversationShowsWhatItsPeerSentAndSendsTheTypedReply()
        {
            // A fresh container for this run, so earlier registrations are not resolved here.
            ObjectContainer.SetContainer(new Container());
            var activity = new XFormsApplicationDroid();
            await OnMain(() => { Xamarin.Forms.Forms.Init(activity, null); return 0; });
            var app = new XFormsAppDroid();
            app.Init(activity);
            ObjectContainer.RegisterInstance<IXFormsApp>(app);
            ObjectContainer.RegisterInstance<IMessagingService>(new Mirolor.XForms.Services.MessagingService());
            ObjectContainer.RegisterInstance<IIMStorageService>(new Storage());
            var service = new IMService();
            ObjectContainer.RegisterInstance<IIMService>(service);
            // One callback set, for user 1, serves every account the test signs in as.
            var callbacks = service.GetDefautlCallbacks(1);
            var patient = "p" + Guid.NewGuid().ToString("N");
            var other = "o" + Guid.NewGuid().ToString("N");
            var doctor = "d" + Guid.NewGuid().ToString("N");
            // The doctor's app signs in to IM before the chat opens.
            service.Register("key", "token", doctor, "pwd", null, null, null, callbacks);

            // The chat is with the patient: SessionId is the patient's account, and the member
            // list names them Ann, the name shown in each row.
            var element = new ChatListView
            {
                SessionId = patient,
                SenderVoipId = doctor,
                MemberList = new List<ChatMember> { new ChatMember { VoipAccount = patient, Name = "Ann" } },
                Messages = new List<MessageStorage>(),
            };
            var chatView = await OnMain(() =>
            {
                var renderer = new ChatViewRenderer();
                renderer.SetElement(element);
                element.LoadData();
                return renderer.Control;
            });
            // The renderer hands the session to the chat view in work posted to the main looper.
            await OnMain(() => 0);

            // While the doctor is away, the patient and another patient write to them.
            service.Register("key", "token", patient, "pwd", null, null, null, callbacks);
            service.SendMessage(Text(patient, doctor, "my wound hurts"), false);
            service.Register("key", "token", other, "pwd", null, null, null, callbacks);
            service.SendMessage(Text(other, doctor, "not for this chat"), false);
            service.Register("key", "token", doctor, "pwd", null, null, null, callbacks);

            var shown = await OnMain(() =>
            {
                // Reads only the rows the list has laid out as children, each as "name: text".
                var list = (ListView)chatView.FindViewById(Resource.Id.chatting_history_lv);
                return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i))
                    .Select(row => ((TextView)row.FindViewById(Resource.Id.chatting_user_tv)).Text + ": " + ((TextView)row.FindViewById(Resource.Id.chatting_content_itv)).Text)
                    .ToList();
            });
            // Only the peer's message is shown, under the member-list name; the other patient's
            // message to the same doctor is left out.
            Assert.Equal(new[] { "Ann: my wound hurts" }, shown);

            await OnMain(() =>
            {
                ((EditText)chatView.FindViewById(Resource.Id.chatting_content_et)).Text = "rest and keep it dry";
                // PerformClick returns whether a click listener ran, and that value serves as
                // OnMain's result.
                return chatView.FindViewById(Resource.Id.chatting_send_btn).PerformClick();
            });
            // The adapter's last entry is the reply just sent.
            var reply = await OnMain(() => chatView.ChattingAdapter.details.Last());
            Assert.Equal("rest and keep it dry", reply.Text);
            Assert.Equal(MessageDirection.Send, reply.BoxType);
            Assert.Equal(MessageStatus.Success, reply.SendStatus);
            // Sending clears the input box.
            Assert.Equal(string.Empty, await OnMain(() => ((EditText)chatView.FindViewById(Resource.Id.chatting_content_et)).Text));

            // A short tap on the voice button records too little to send.
            var voice = await OnMain(() => chatView.FindViewById(Resource.Id.voice_record_bt));
            // Down and Up land 400 ms apart at point (1, 1), and the following 1 s wait leaves
            // time for the press to finish before anything is checked.
            await OnMain(() => voice.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, 0, Android.Views.MotionEventActions.Down, 1, 1, 0)));
            await Task.Delay(400);
            await OnMain(() => voice.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, 0, Android.Views.MotionEventActions.Up, 1, 1, 0)));
            await Task.Delay(1000);

            var patientSide = new List<MessageStorage>();
            // Subscribed before the patient signs in, so the messages refreshed into the patient's
            // conversation are captured. It is unsubscribed right after, so later publishes are
            // not collected.
            ObjectContainer.Resolve<IMessagingService>().Subscribe<IMMessage, List<MessageStorage>>(this, "RefreshConversation", (s, list) => patientSide.AddRange(list));
            service.Register("key", "token", patient, "pwd", null, null, null, callbacks);
            ObjectContainer.Resolve<IMessagingService>().Unsubscribe<IMMessage, List<MessageStorage>>(this, "RefreshConversation");
            // The patient gets the reply as an incoming message from the doctor, and the short
            // press produced no voice message.
            Assert.Contains(patientSide, m => m.Text == "rest and keep it dry" && m.Sender == doctor && m.BoxType == MessageDirection.Receive);
            Assert.DoesNotContain(patientSide, m => m.MessageType == MessageType.Voice);
        }
    }
}
