using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using WelneRo.Framework.Logging;

namespace WelneRo.ZalnoRel.Common.Utils
{
    public static class TaskExtensions
    {
        private static readonly ILogger Logger = FrameworkLogging.LoggerFactory.CreateLogger(typeof(TaskExtensions).FullName);

        /// <summary>
        /// Lets the task run on without being awaited; a fault is logged rather than left unobserved.
        /// </summary>
        public static void FireAndForget(this Task task)
        {
            task.ContinueWith(
                t => Logger.LogError(t.Exception, "A task that was not awaited failed."),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Waits for the task, at most <paramref name="timeoutMilliseconds"/>, then runs
        /// <paramref name="other"/> either way.
        /// </summary>
        public static async Task RunOtherInTimeoutAsync(this Task task, Func<Task> other, int timeoutMilliseconds)
        {
            await Task.WhenAny(task, Task.Delay(timeoutMilliseconds)).ConfigureAwait(false);
            await other().ConfigureAwait(false);
        }
    }
}
