// Stands for the IM cloud service behind the IM SDK (not to be had): an in-process relay, static so
// that both apps reach it when they run in one process. It keeps the logged-in accounts with the
// listener that receives their messages, holds the messages of an account that is away until it
// logs in, keeps the files of sent file messages, and knows the members of each chat group. The
// product's server sets a group's members on the IM service; here that is SetGroupMembers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Com.Garteria.Ecsdk
{
    public static class ECRelay
    {
        static readonly object gate = new object();
        static readonly Dictionary<string, IOnChatReceiveListener> online = new Dictionary<string, IOnChatReceiveListener>();
        static readonly Dictionary<string, List<ECMessage>> offline = new Dictionary<string, List<ECMessage>>();
        static readonly Dictionary<string, List<string>> groups = new Dictionary<string, List<string>>();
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

        internal static void Login(string account, IOnChatReceiveListener listener)
        {
            lock (gate)
            {
                online[account] = listener;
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
                if (offline.TryGetValue(account, out held))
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
    }
}
