/*
 * Checks SimpleTaskQueue and TaskManager. Tasks run one after another, a replacing queue drops
 * waiting tasks in favour of the newest one, and a failing task is retried. Each test enqueues
 * SimpleTasks and then polls IsEnd until the queue has drained.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Mirolor.XCore.TaskQueue;
using Xunit;

namespace PostOp.Tests.XCore
{
    public class TaskQueueTests
    {
        /// <summary>
        /// Builds a task that records its value when it starts, waits 20 ms, then returns the
        /// value. OnSuccess forwards the result to the optional callback or completes at once.
        /// Locks guard the lists because tasks add to them off the test thread.
        /// </summary>
        static SimpleTask<int> Task(int value, List<int> ran, Func<int, Task> onSuccess = null)
        {
            return new SimpleTask<int>
            {
                TaskDelegate = async cts => { lock (ran) ran.Add(value); await System.Threading.Tasks.Task.Delay(20); return value; },
                OnSuccess = (r, cts) => onSuccess == null ? System.Threading.Tasks.Task.CompletedTask : onSuccess(r)
            };
        }

        /// <summary>
        /// Polls every 20 ms for up to 200 tries, about 4 seconds, and then fails if the queue has
        /// not ended.
        /// </summary>
        static async Task WaitEnd(SimpleTaskQueue<int> queue)
        {
            for (var i = 0; i < 200 && !queue.IsEnd; i++) await System.Threading.Tasks.Task.Delay(20);
            Assert.True(queue.IsEnd);
        }

        [Fact]
        public async Task WithoutReplaceEveryTaskRunsInOrderOneAtATime()
        {
            var queue = new SimpleTaskQueue<int>(false, 0);
            var ran = new List<int>();
            var results = new List<int>();
            for (var i = 1; i <= 3; i++) queue.Enqueue(Task(i, ran, r => { lock (results) results.Add(r); return System.Threading.Tasks.Task.CompletedTask; }));
            await WaitEnd(queue);
            // Each value starts only after the one before it, so the start order and the success
            // order both read 1, 2, 3.
            Assert.Equal(new[] { 1, 2, 3 }, ran);
            Assert.Equal(new[] { 1, 2, 3 }, results);
        }

        [Fact]
        public async Task AutoReplaceRunsOnlyTheNewestWaitingTask()
        {
            // Three tasks under key 7 share one queue. With replacing on, tasks 1 and 2 are
            // dropped before they start, so only 3 runs, and the manager removes the queue once it
            // ends.
            var manager = new TaskManager<int>(true, 100);
            var ran = new List<int>();
            manager.Add(7, Task(1, ran));
            manager.Add(7, Task(2, ran));
            manager.Add(7, Task(3, ran));
            Assert.Single(manager);
            await WaitEnd(manager[7]);
            Assert.Equal(new[] { 3 }, ran);
            Assert.Empty(manager);
        }

        [Fact]
        public async Task AFailedTaskIsRetriedAsOftenAsAllowed()
        {
            var queue = new SimpleTaskQueue<int>(false, 0);
            var tries = 0;
            var errors = 0;
            queue.Enqueue(new SimpleTask<int>
            {
                TaskDelegate = cts => { Interlocked.Increment(ref tries); throw new InvalidOperationException(); },
                OnError = e => Interlocked.Increment(ref errors),
                ReTry = true,
                ReTryTimes = 2
            });
            await WaitEnd(queue);
            // Extra wait so that any retry beyond the allowed ones would still be counted.
            await System.Threading.Tasks.Task.Delay(100);
            // ReTryTimes 2 means one first try plus two retries, so 3 tries, and each failure
            // reaches OnError.
            Assert.Equal(3, tries);
            Assert.Equal(3, errors);
        }
    }
}
