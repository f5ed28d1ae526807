/*
 * Wraps one unit of async work. Start runs TaskDelegate on the thread pool with this object's own
 * CancellationTokenSource, and a continuation then passes the outcome to OnSuccess or OnError and
 * runs the caller's callback. A failed, uncancelled run with ReTry set puts this same instance
 * back on Queue, so the retry count and token source carry over to the next run.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Mirolor.XCore.TaskQueue
{
    public class SimpleTask<T>
    {
        /// <summary>
        /// Counts retries queued so far. It is never reset, so ReTryTimes limits the whole lifetime
        /// of the object.
        /// </summary>
        int ReTryTime = 0;

        /// <summary>
        /// Task执行体
        /// </summary>
        public Func<CancellationTokenSource, Task<T>> TaskDelegate { get; set; }

        /// <summary>
        /// 成功回调方法
        /// </summary>
        public Func<T, CancellationTokenSource, Task> OnSuccess { get; set; }

        /// <summary>
        /// 发生异常时回调方法
        /// </summary>
        public Action<Exception> OnError { get; set; }

        /// <summary>
        /// 任务上下文
        /// </summary>
        public object Context { get; set; }

        /// <summary>
        /// 自动重启
        /// </summary>
        public bool ReTry { get; set; }

        /// <summary>
        /// 自动重启次数
        /// </summary>
        public int ReTryTimes { get; set; }

        /// <summary>
        /// Needed when ReTry is true, because a failed run enqueues this instance here.
        /// </summary>
        public SimpleTaskQueue<T> Queue { get; set; }

        /// <summary>
        /// token
        /// </summary>
        CancellationTokenSource tokenSource = new CancellationTokenSource();

        /// <summary>
        /// Set when the delegate starts and never cleared, so Cancel does nothing before that
        /// point.
        /// </summary>
        bool isRunning;
        public Task<Task> Start(Func<Task> callback)
        {
            var task = Task.Run(async () =>
            {
                isRunning = true;
                return await this.TaskDelegate(tokenSource);
            });


            // A run that ends cancelled, or that succeeds with no OnSuccess, has no Exception, so
            // only the callback runs.
            return task.ContinueWith(async (resultTask) =>
            {
                if (resultTask.Status == TaskStatus.RanToCompletion && OnSuccess != null)
                {
                    T result = resultTask.Result;
                    try
                    {
                        await OnSuccess(result, tokenSource);
                    }
                    catch
                    {
                        // The callback runs before the rethrow, and the rethrow skips the callback
                        // below, so it runs once.
                        if (callback != null)
                        {
                            await callback();
                        }
                        throw;
                    }
                }
                else if (resultTask.Exception != null)
                {
                    if (OnError != null)
                    {
                        OnError(resultTask.Exception);
                    }
                    if (!tokenSource.IsCancellationRequested)
                    {
                        if (ReTry)
                        {
                            // The post-increment caps requeues: with ReTryTimes 2 the checks go
                            // 0<2 and 1<2 (requeue), then 2<2 (stop).
                            if (ReTryTime++ < ReTryTimes)
                                Queue.Enqueue(this);
                        }

                    }

                }

                if (callback != null)
                {
                    await callback();
                }
            }).ContinueWith(async (resultTask) =>
            {
                // Awaits the Task that the async continuation produced, so its completion and
                // faults flow into this outer task.
                if (resultTask.Status == TaskStatus.RanToCompletion && OnSuccess != null)
                {
                    var result = resultTask.Result;
                    await result;
                }

            });
        }

        public void Cancel()
        {
            try
            {
                if (isRunning)
                {
                    // Any exception from Cancel or Dispose, such as one on a second call, is
                    // swallowed.
                    tokenSource.Cancel();
                    tokenSource.Dispose();
                }
            }
            catch (Exception)
            {

            }

        }
    }
}
