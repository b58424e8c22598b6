/*
 * An ILogger that sends each accepted entry to App Center Analytics as an event named Log. The
 * event carries the logger name, level, message and exception text as string properties. Filtering
 * happens in two steps: IsEnabled rejects only LogLevel.None, and the minimum level given at
 * construction is checked inside Log. Scopes are not supported; BeginScope returns a shared no-op
 * object.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.AppCenter
{
    public class AppCenterLogger : ILogger
    {
        private const string MessageFieldName = "message";
        private const string ExceptionFieldName = "exception";
        private const string SourceFieldName = "source";
        private const string LogLevelFieldName = "level";
        private const string LogEventName = "Log";

        private readonly string _loggerName;
        private readonly LogLevel _minLogLevel;

        public AppCenterLogger(string name, LogLevel minLogLevel)
        {
            _loggerName = name;
            _minLogLevel = minLogLevel;
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            return NullScope.Instance;
        }

        /// <summary>
        /// Reports true even for levels below the minimum, so Log can still discard an entry that
        /// passed this check.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel)
        {
            return logLevel != LogLevel.None;
        }
        
        private bool CanLog(LogLevel logLevel)
        {
            return logLevel >= _minLogLevel;
        }

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception,
            Func<TState, Exception, string> formatter)
        {
            // Example: with a Warning minimum, an Information entry fails CanLog, because
            // Information is below Warning, and is dropped before the formatter runs.
            if (!IsEnabled(logLevel) || !CanLog(logLevel))
            {
                return;
            }

            var message = formatter(state, exception);
            // The level is stored under its enum name, for example "Error".
            var properties = new Dictionary<string, string> { [SourceFieldName] = _loggerName };

            var logLevelString = MapLogLevelString(logLevel);
            properties[LogLevelFieldName] = logLevelString;

            if (!string.IsNullOrEmpty(message))
            {
                properties[MessageFieldName] = message;
            }

            if (exception != null)
            {
                properties[ExceptionFieldName] = FormatException(exception);
            }

            // An entry with neither a message nor an exception is not sent, even though it passed
            // both level checks.
            if (!string.IsNullOrEmpty(message) || exception != null)
            {
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(LogEventName, properties);
            }
        }

        private static string MapLogLevelString(LogLevel logLevel)
        {
            return logLevel.ToString();
        }

        private string FormatException(Exception ex) => ex?.ToString() ?? string.Empty;
    }
}
