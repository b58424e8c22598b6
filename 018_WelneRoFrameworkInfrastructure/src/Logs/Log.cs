using Microsoft.Extensions.Logging;

namespace WelneRo.Framework.Infrastructure.Logs
{
    /// <summary>
    /// Holds the logger factory the app sets at start, for code that has no container at hand.
    /// </summary>
    public class Log
    {
        protected Log()
        {
        }

        private static ILoggerFactory _instance;

        /// <summary>
        /// Null until <see cref="SetLogger"/> is called.
        /// </summary>
        public static ILoggerFactory Current => _instance;

        public static void SetLogger(ILoggerFactory loggerFactory)
        {
            _instance = loggerFactory;
        }
    }
}
