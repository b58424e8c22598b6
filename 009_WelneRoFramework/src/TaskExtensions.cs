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
    }
}
