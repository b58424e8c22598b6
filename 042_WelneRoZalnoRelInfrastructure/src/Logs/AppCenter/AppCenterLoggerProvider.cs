/*
 * Hands out one AppCenterLogger per category name, each using the minimum level given to the
 * provider. The loggers are cached in a concurrent dictionary, so repeated requests for the same
 * name return the same instance.
 */
using System;
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;

namespace WelneRo.ZalnoRel.Infrastructure.Logs.AppCenter
{
    public class AppCenterLoggerProvider : ILoggerProvider
    {
        private readonly ConcurrentDictionary<string, AppCenterLogger> _loggers;
        private readonly LogLevel _logLevel;

        public AppCenterLoggerProvider(LogLevel logLevel)
        {
            _logLevel = logLevel;
            _loggers = new ConcurrentDictionary<string, AppCenterLogger>();
        }

        public ILogger CreateLogger(string name)
        {
            return _loggers.GetOrAdd(name, loggerName =>
            {
                return new AppCenterLogger(name, _logLevel);
            });
        }
        
        public void Dispose()
        {         
        }
    }

    /// <summary>
    /// Shared no-op disposable returned by AppCenterLogger.BeginScope. Disposing it does nothing,
    /// so the single instance can be handed out again and again.
    /// </summary>
    internal sealed class NullScope : IDisposable
    {
        internal static NullScope Instance { get; } = new NullScope();

        private NullScope()
        {
        }

        public void Dispose()
        {
        }
    }
}
