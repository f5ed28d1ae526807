using System.Collections.Generic;
using System.Threading.Tasks;

namespace Mirolor.XCore.TaskQueue
{
    /// <summary>
    /// Runs its tasks one at a time, each after waiting delay milliseconds. With autoReplace, a task
    /// enqueued while others still wait replaces them, so only the newest waiting one runs.
    /// </summary>
    public class SimpleTaskQueue<T>
    {
        readonly bool autoReplace;
        readonly int delay;
        readonly Queue<SimpleTask<T>> waiting = new Queue<SimpleTask<T>>();
        readonly object lockObj = new object();
        bool running;

        public SimpleTaskQueue(bool autoReplace = true, int delay = 1000)
        {
            this.autoReplace = autoReplace;
            this.delay = delay;
        }

        /// <summary>
        /// True when no task waits and none is running.
        /// </summary>
        public bool IsEnd
        {
            get
            {
                lock (lockObj)
                {
                    return !running && waiting.Count == 0;
                }
            }
        }

        public void Enqueue(SimpleTask<T> task)
        {
            lock (lockObj)
            {
                task.Queue = this;
                if (autoReplace)
                {
                    waiting.Clear();
                }
                waiting.Enqueue(task);
            }
            RunNext();
        }

        void RunNext()
        {
            lock (lockObj)
            {
                if (running || waiting.Count == 0) return;
                running = true;
            }
            Task.Run(async () =>
            {
                if (delay > 0)
                {
                    await Task.Delay(delay);
                }
                SimpleTask<T> task;
                lock (lockObj)
                {
                    task = waiting.Dequeue();
                }
                await await task.Start(() =>
                {
                    lock (lockObj)
                    {
                        running = false;
                    }
                    RunNext();
                    return Task.CompletedTask;
                });
            });
        }
    }
}
