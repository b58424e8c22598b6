/*
 * Holds process-wide logging state. The logger factory is a no-op factory until one is set, and
 * passing null restores that no-op factory. The current user is also kept here.
 */
using Microsoft.AppCenter;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace WelneRo.Framework.Logging
{
    public static class FrameworkLogging
    {
        private static ILoggerFactory _loggerFactory;

        public static ILoggerFactory LoggerFactory => _loggerFactory ??= new NullLoggerFactory();
        public static long? UserId { get; private set; }
        public static bool IsGuest { get; private set; }

        public static void SetLoggerFactory(ILoggerFactory loggerFactory)
        {
            _loggerFactory = loggerFactory ?? new NullLoggerFactory();
        }

        public static void SetUser(long? userId, bool isGuest)
        {
            UserId = userId;
            IsGuest = isGuest;

            // Only the id is forwarded to App Center, and a null id is passed on as null; IsGuest
            // stays local.
            AppCenter.SetUserId(userId?.ToString());
        }
    }
}
