// Stand-in for the Android host: the main looper is one thread that runs posted work in order,
// the host's UI thread. As on Android, that thread has a synchronization context that posts to the
// looper, so an await begun on it goes on on it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        readonly Thread thread;

        Looper() : this("main")
        {
        }

        internal Looper(string name)
        {
            thread = new Thread(Loop) { IsBackground = true, Name = name };
            thread.Start();
        }

        public static Looper MainLooper
        {
            get { return main; }
        }

        [ThreadStatic]
        static Looper current;

        public static Looper MyLooper()
        {
            return Thread.CurrentThread == main.thread ? main : current;
        }

        internal void Post(Action action)
        {
            queue.Add(action);
        }

        readonly List<Action> idleHandlers = new List<Action>();

        /// <summary>
        /// As MessageQueue.addIdleHandler: the handler runs on this looper each time its queue has
        /// run empty after a message.
        /// </summary>
        public void AddIdleHandler(Action handler)
        {
            lock (idleHandlers) idleHandlers.Add(handler);
        }

        void Loop()
        {
            current = this;
            SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(this));
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop goes on, where on Android it would end
                    // the process.
                    Console.Error.WriteLine("[" + thread.Name + "] " + ex);
                }
                if (queue.Count == 0)
                {
                    Action[] handlers;
                    lock (idleHandlers) handlers = idleHandlers.ToArray();
                    foreach (var handler in handlers)
                    {
                        try
                        {
                            handler();
                        }
                        catch (Exception ex)
                        {
                            Console.Error.WriteLine("[" + thread.Name + "] " + ex);
                        }
                    }
                }
            }
        }
    }

    class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper looper;

        public LooperSynchronizationContext(Looper looper)
        {
            this.looper = looper;
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            looper.Post(() => d(state));
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Looper.MyLooper() == looper)
            {
                d(state);
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                looper.Post(() =>
                {
                    try
                    {
                        d(state);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                done.Wait();
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }
    }

    /// <summary>
    /// Runs work and messages on its looper's thread; a delayed one runs once its delay is over,
    /// unless it was removed before.
    /// </summary>
    public class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly List<Pending> pending = new List<Pending>();

        /// <summary>
        /// On a thread with no looper this falls back to the main looper, where Android throws
        /// because Looper.prepare was not called.
        /// </summary>
        public Handler() : this(Looper.MyLooper() ?? Looper.MainLooper)
        {
        }

        public Handler(Looper looper)
        {
            this.looper = looper;
        }

        public bool Post(Action action)
        {
            // Not recorded in pending, so neither RemoveCallbacksAndMessages(null) nor any other
            // call can cancel it, unlike Android.
            looper.Post(action);
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            Schedule(-1, action, delayMillis);
            return true;
        }

        public virtual void HandleMessage(Message msg)
        {
        }

        public bool SendEmptyMessage(int what)
        {
            // Even at zero delay the message is queued from a pool-thread continuation of
            // Task.Delay, so a Post made right after may run first, where Android keeps the order
            // of sends.
            return SendEmptyMessageDelayed(what, 0);
        }

        public bool SendEmptyMessageDelayed(int what, long delayMillis)
        {
            var msg = new Message { What = what };
            Schedule(what, () => HandleMessage(msg), delayMillis);
            return true;
        }

        public void RemoveMessages(int what)
        {
            lock (pending)
            {
                foreach (var p in pending.FindAll(p => p.What == what && what >= 0))
                {
                    p.Removed = true;
                    pending.Remove(p);
                }
            }
        }

        /// <summary>
        /// With a null token, removes every pending callback and message.
        /// </summary>
        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            // A non-null token removes nothing, where Android removes the callbacks and messages
            // that carry that token.
            if (token != null) return;
            lock (pending)
            {
                foreach (var p in pending) p.Removed = true;
                pending.Clear();
            }
        }

        void Schedule(int what, Action action, long delayMillis)
        {
            var p = new Pending { What = what };
            lock (pending) pending.Add(p);
            System.Threading.Tasks.Task.Delay((int)Math.Max(0, delayMillis)).ContinueWith(t => looper.Post(() =>
            {
                lock (pending)
                {
                    if (p.Removed) return;
                    pending.Remove(p);
                }
                action();
            }));
        }

        class Pending
        {
            public int What;
            public bool Removed;
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
    }

    /// <summary>
    /// A thread with its own looper, started by Start.
    /// </summary>
    public class HandlerThread : Java.Lang.Object
    {
        readonly string name;

        public HandlerThread(string name, int priority)
        {
            // The priority is not applied to the thread, unlike Android.
            this.name = name;
        }

        public Looper Looper { get; private set; }

        public void Start()
        {
            Looper = new Looper(name);
        }
    }

    public enum ThreadPriority
    {
        Background = 10,
    }
}
