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
    }
}
