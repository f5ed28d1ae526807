// Stand-in for the Android host: a broadcast receiver (the manifest entry and the receiver). A
// broadcast sent through Context.SendBroadcast reaches, on the main thread, every registered
// receiver whose filter names its action, and a new instance of each of the app's manifest
// receivers (a [BroadcastReceiver] class) whose [IntentFilter] names it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Content
{
    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        static readonly List<KeyValuePair<BroadcastReceiver, string[]>> registered = new List<KeyValuePair<BroadcastReceiver, string[]>>();

        public abstract void OnReceive(Context context, Intent intent);

        public static void Register(BroadcastReceiver receiver, params string[] actions)
        {
            lock (registered) registered.Add(new KeyValuePair<BroadcastReceiver, string[]>(receiver, actions));
        }

        internal static void Deliver(Context context, Intent intent)
        {
            List<KeyValuePair<BroadcastReceiver, string[]>> receivers;
            lock (registered) receivers = new List<KeyValuePair<BroadcastReceiver, string[]>>(registered);
            foreach (var pair in receivers)
            {
                if (Array.IndexOf(pair.Value, intent.Action) >= 0)
                    pair.Key.OnReceive(context, intent);
            }
            foreach (var type in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android")).SelectMany(a => a.GetTypes())
                .Where(t => t.IsDefined(typeof(BroadcastReceiverAttribute)) && t.GetCustomAttributes<Android.App.IntentFilterAttribute>().Any(f => Array.IndexOf(f.Actions, intent.Action) >= 0)))
                ((BroadcastReceiver)Activator.CreateInstance(type, true)).OnReceive(context, intent);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }

        public bool Exported { get; set; }

        public string Name { get; set; }
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Dismiss();

        void Cancel();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }
}
