/*
 * Keeps one SimpleTaskQueue per integer key, created on first use with this manager's autoReplace
 * and delay, and guards the dictionary with a single lock. Add and the indexer both create missing
 * queues, so a lookup never fails on an unknown key. Enumeration walks a snapshot and skips
 * finished queues, and Reset drops every queue.
 */
using System.Collections.Generic;
using System.Linq;

namespace Mirolor.XCore.TaskQueue
{
    public class TaskManager<T> : IEnumerable<SimpleTaskQueue<T>>
    {

        object lockObj = new object();
        readonly bool autoReplace = true;
        /// <summary>
        /// Defaults to 1000 and, like autoReplace, is passed unchanged to every queue this manager
        /// creates.
        /// </summary>
        readonly int delay = 1000;

        public TaskManager(bool autoReplace = true, int delay = 1000)
        {
            this.autoReplace = autoReplace;
            this.delay = delay;
        }

        Dictionary<int, SimpleTaskQueue<T>> dict = new Dictionary<int, SimpleTaskQueue<T>>();
        /// <summary>
        /// Yields only queues whose IsEnd is not true; the dictionary values are copied into a list
        /// under the lock before enumerating.
        /// </summary>
        public IEnumerator<SimpleTaskQueue<T>> GetEnumerator()
        {
            List<SimpleTaskQueue<T>> list;
            lock (lockObj)
            {
                // Copying under the lock lets the yield loop run without holding it, so an Add or
                // Reset during enumeration neither blocks nor breaks it.
                list = dict.Values.ToList();
            }
            for (var i = 0; i < list.Count; i++)
            {
                SimpleTaskQueue<T> task = list[i];
                // A queue is left out only when IsEnd is exactly true.
                if (!(task.IsEnd == true))
                    yield return task;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Add(int key, SimpleTask<T> t)
        {
            lock (lockObj)
            {
                if (!dict.ContainsKey(key))
                {
                    dict[key] = new SimpleTaskQueue<T>(autoReplace, delay);
                }
                // Enqueue is called while the lock is held, so adds to any keys are serialized.
                dict[key].Enqueue(t);
            }


        }

        public SimpleTaskQueue<T> this[int key]
        {
            get
            {
                lock (lockObj)
                {
                    // Even a read creates and keeps a queue for an unknown key.
                    if (!dict.ContainsKey(key))
                    {
                        dict[key] = new SimpleTaskQueue<T>(autoReplace, delay);
                    }
                    return dict[key];
                }
            }
        }

        public void Reset()
        {
            lock (lockObj)
            {
                // Clearing drops the queues without ending or cancelling their tasks.
                dict.Clear();
            }
        }
    }
}
