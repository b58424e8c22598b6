/*
 * Static holder for the app's ILoggerFactory. Current stays null until SetLogger is called, and
 * each call replaces the previous factory.
 */
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Logs
{
    public class Log
    {
        protected Log()
        {
        }

        private static ILoggerFactory _instance;
        public static ILoggerFactory Current => _instance;

        public static void SetLogger(ILoggerFactory loggerFactory)
        {
            _instance = loggerFactory;
        }
    }
}
