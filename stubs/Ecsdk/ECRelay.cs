// Stands for the IM cloud service behind the IM SDK (not to be had): an in-process relay, static so
// that both apps reach it when they run in one process. It keeps the logged-in accounts with the
// listener that receives their messages, holds the messages of an account that is away until it
// logs in, keeps the files of sent file messages, and knows the members of each chat group. The
// product's server sets a group's members on the IM service; here that is SetGroupMembers. When
// ECSDK_RELAY names the server replacement (where the IM service's stand-in runs, stubs/PostOpServer
// IMRelay, which knows the groups' members from the server's own data), messages go through it
// instead, so apps in other processes reach each other.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Com.Garteria.Ecsdk
{
    public static class ECRelay
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, IOnChatReceiveListener> online = new Dictionary<string, IOnChatReceiveListener>();
        static readonly Dictionary<string, List<ECMessage>> offline = new Dictionary<string, List<ECMessage>>();
        static readonly Dictionary<string, List<string>> groups = new Dictionary<string, List<string>>();
        static readonly Dictionary<string, Timer> pulls = new Dictionary<string, Timer>();
        static readonly HttpClient http = new HttpClient();
        static readonly string fileStore = Path.Combine(Path.GetTempPath(), "EcsdkRelay");

        /// <summary>
        /// Sets who is in a chat group; a message sent to the group id reaches each of them but the
        /// sender.
        /// </summary>
        public static void SetGroupMembers(string groupId, IEnumerable<string> members)
        {
            lock (gate)
            {
                groups[groupId] = members.ToList();
            }
        }

        /// <summary>
        /// The address of the IM service in another process, or null when this process's relay is
        /// the IM service.
        /// </summary>
        static string Remote
        {
            get { return Environment.GetEnvironmentVariable("ECSDK_RELAY"); }
        }

        internal static void Login(string account, IOnChatReceiveListener listener)
        {
            lock (gate)
            {
                online[account] = listener;
                Stop(account);
                var remote = Remote;
                if (remote != null)
                {
                    // The messages that come later are pulled from the IM service every second.
                    Timer pull = null;
                    pulls[account] = pull = new Timer(_ => Pull(remote, account, listener, pull));
                    pull.Change(1000, Timeout.Infinite);
                }
            }
        }

        /// <summary>
        /// Takes the account off the relay, unless it has since logged in again with another
        /// listener.
        /// </summary>
        internal static void Logout(string account, IOnChatReceiveListener listener)
        {
            lock (gate)
            {
                IOnChatReceiveListener current;
                if (account != null && online.TryGetValue(account, out current) && current == listener)
                {
                    online.Remove(account);
                    Stop(account);
                }
            }
        }

        /// <summary>
        /// Tells the listener how many messages are held for the account, asks how many to pull
        /// (a negative answer pulls them all), hands over the newest that many and reports the end
        /// of the offline messages. The held messages are then gone from the relay.
        /// </summary>
        internal static void DeliverOffline(string account, IOnChatReceiveListener listener)
        {
            if (listener == null)
            {
                return;
            }
            List<ECMessage> held;
            lock (gate)
            {
                if (Remote != null)
                {
                    held = Fetch(Remote, account);
                }
                else if (offline.TryGetValue(account, out held))
                {
                    offline.Remove(account);
                }
                else
                {
                    held = new List<ECMessage>();
                }
            }
            listener.OnOfflineMessageCount(held.Count);
            if (held.Count == 0)
            {
                return;
            }
            var pull = listener.OnGetOfflineMessage();
            var pulled = pull < 0 || pull >= held.Count ? held : held.Skip(held.Count - pull).ToList();
            if (pulled.Count > 0)
            {
                listener.OnReceiveOfflineMessage(pulled);
            }
            listener.OnReceiveOfflineMessageCompletion();
        }

        /// <summary>
        /// Delivers a message from its sender (Form) to its receiver (To), or to every member of the
        /// group To names: to a logged-in receiver's listener at once, else held until it logs in.
        /// The file of a file message is kept on the relay first, and its RemoteUrl points there.
        /// </summary>
        internal static ECError Send(ECMessage message)
        {
            if (string.IsNullOrEmpty(message.To))
            {
                return new ECError(ECError.NoReceiver, "no receiver");
            }
            var delivered = new List<KeyValuePair<IOnChatReceiveListener, ECMessage>>();
            lock (gate)
            {
                if (string.IsNullOrEmpty(message.Form) || !online.ContainsKey(message.Form))
                {
                    return new ECError(ECError.NotLoggedIn, "not logged in");
                }
                Upload(message);
                if (Remote != null)
                {
                    var sent = http.PostAsync(Remote + "/im/send", new StringContent(JsonSerializer.Serialize(Wire.Of(message)), Encoding.UTF8, "application/json")).Result;
                    return sent.IsSuccessStatusCode ? ECError.Ok() : new ECError(ECError.NoReceiver, "IM service: " + (int)sent.StatusCode);
                }

                List<string> members;
                IEnumerable<string> receivers;
                string sessionId;
                if (groups.TryGetValue(message.To, out members))
                {
                    receivers = members.Where(m => m != message.Form).ToList();
                    sessionId = message.To;
                }
                else
                {
                    receivers = new[] { message.To };
                    sessionId = message.Form;
                }

                foreach (var receiver in receivers)
                {
                    var copy = message.CopyForReceiver(sessionId);
                    IOnChatReceiveListener listener;
                    if (online.TryGetValue(receiver, out listener) && listener != null)
                    {
                        delivered.Add(new KeyValuePair<IOnChatReceiveListener, ECMessage>(listener, copy));
                    }
                    else
                    {
                        List<ECMessage> held;
                        if (!offline.TryGetValue(receiver, out held))
                        {
                            held = new List<ECMessage>();
                            offline[receiver] = held;
                        }
                        held.Add(copy);
                    }
                }
            }
            foreach (var pair in delivered)
            {
                pair.Key.OnReceivedMessage(pair.Value);
            }
            return ECError.Ok();
        }

        /// <summary>
        /// Copies the file a message's RemoteUrl points to into the body's LocalUrl.
        /// </summary>
        internal static ECError Download(ECMessage message)
        {
            var body = message.Body as ECFileMessageBody;
            if (body == null || string.IsNullOrEmpty(body.RemoteUrl) || !File.Exists(body.RemoteUrl) || string.IsNullOrEmpty(body.LocalUrl))
            {
                return new ECError(ECError.FileNotFound, "file not found");
            }
            var folder = Path.GetDirectoryName(body.LocalUrl);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.Copy(body.RemoteUrl, body.LocalUrl, true);
            body.Downloaded = true;
            return ECError.Ok();
        }

        static void Upload(ECMessage message)
        {
            var body = message.Body as ECFileMessageBody;
            if (body == null || !string.IsNullOrEmpty(body.RemoteUrl) || string.IsNullOrEmpty(body.LocalUrl) || !File.Exists(body.LocalUrl))
            {
                return;
            }
            Directory.CreateDirectory(fileStore);
            var stored = Path.Combine(fileStore, message.MsgId + Path.GetExtension(body.LocalUrl));
            File.Copy(body.LocalUrl, stored, true);
            body.RemoteUrl = stored;
            body.Length = new FileInfo(stored).Length;
        }

        static void Stop(string account)
        {
            Timer pull;
            if (pulls.TryGetValue(account, out pull))
            {
                pull.Dispose();
                pulls.Remove(account);
            }
        }

        /// <summary>
        /// Hands the listener, on the main thread, the messages the IM service held for the
        /// account, then pulls again a second later while the account stays logged in here.
        /// </summary>
        static void Pull(string remote, string account, IOnChatReceiveListener listener, Timer pull)
        {
            try
            {
                var got = Fetch(remote, account);
                if (got.Count > 0)
                {
                    new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(() => got.ForEach(listener.OnReceivedMessage));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[ecsdk] pull: " + e.Message);
            }
            lock (gate)
            {
                Timer current;
                if (pulls.TryGetValue(account, out current) && current == pull)
                {
                    pull.Change(1000, Timeout.Infinite);
                }
            }
        }

        static List<ECMessage> Fetch(string remote, string account)
        {
            var text = http.GetStringAsync(remote + "/im/pull?account=" + Uri.EscapeDataString(account)).Result;
            return JsonSerializer.Deserialize<List<Wire>>(text).Select(w => w.ToMessage()).ToList();
        }

        /// <summary>
        /// A message as the IM service carries it.
        /// </summary>
        class Wire
        {
            public ECMessage.Type MessageType { get; set; }
            public string MsgId { get; set; }
            public string Form { get; set; }
            public string To { get; set; }
            public string SessionId { get; set; }
            public long MsgTime { get; set; }
            public string UserData { get; set; }
            public string Text { get; set; }
            public string FileExt { get; set; }
            public string FileName { get; set; }
            public long Length { get; set; }
            public string RemoteUrl { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public int Duration { get; set; }

            public static Wire Of(ECMessage m)
            {
                var file = m.Body as ECFileMessageBody;
                var image = m.Body as ECImageMessageBody;
                return new Wire
                {
                    MessageType = m.MessageType, MsgId = m.MsgId, Form = m.Form, To = m.To, SessionId = m.SessionId, MsgTime = m.MsgTime, UserData = m.UserData,
                    Text = (m.Body as ECTextMessageBody)?.Message, FileExt = file?.FileExt, FileName = file?.FileName, Length = file?.Length ?? 0, RemoteUrl = file?.RemoteUrl,
                    Width = image?.Width ?? 0, Height = image?.Height ?? 0, Duration = (m.Body as ECVoiceMessageBody)?.Duration ?? 0
                };
            }

            /// <summary>
            /// The received message, its body by the message's kind.
            /// </summary>
            public ECMessage ToMessage()
            {
                var m = ECMessage.CreateECMessage(MessageType);
                ECFileMessageBody file = null;
                switch (MessageType)
                {
                    case ECMessage.Type.Txt:
                        m.Body = new ECTextMessageBody(Text);
                        break;
                    case ECMessage.Type.Image:
                        file = new ECImageMessageBody { Width = Width, Height = Height };
                        break;
                    case ECMessage.Type.Voice:
                        file = new ECVoiceMessageBody(null, Duration);
                        break;
                    default:
                        file = new ECFileMessageBody();
                        break;
                }
                if (file != null)
                {
                    file.FileExt = FileExt;
                    file.FileName = FileName;
                    file.Length = Length;
                    file.RemoteUrl = RemoteUrl;
                    m.Body = file;
                }
                m.MsgId = MsgId;
                m.Form = Form;
                m.To = To;
                m.SessionId = SessionId;
                m.MsgTime = MsgTime;
                m.UserData = UserData;
                m.MessageDirection = ECMessage.Direction.Receive;
                m.MsgStatus = ECMessage.MessageStatus.Receive;
                return m;
            }
        }
    }
}
