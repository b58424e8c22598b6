using System;
using System.Threading.Tasks;

namespace WelneRo.Framework
{
    public static class TaskExtensions
    {
        /// <summary>
        /// The body is empty, so the task is not observed here. Its exceptions are not handled by
        /// this method.
        /// </summary>
        public static void FireAndForget(this Task task)
        {
        }

        /// <summary>
        /// Waits for the task to finish, at most timeoutMilliseconds, then runs the other work
        /// either way; e.g. a location fix that never comes still loads the stores after the timeout.
        /// </summary>
        public static async Task RunOtherInTimeoutAsync(this Task task, Func<Task> other, int timeoutMilliseconds)
        {
            await Task.WhenAny(task, Task.Delay(timeoutMilliseconds));
            await other();
        }
    }
}
