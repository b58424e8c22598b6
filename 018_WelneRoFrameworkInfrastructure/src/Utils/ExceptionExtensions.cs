using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace WelneRo.Framework.Infrastructure.Utils
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Formats the exception for a log line, e.g. "Load: fetch failed, reason: 'timeout'.";
        /// memberName is filled in by the compiler with the caller's name.
        /// </summary>
        public static string FormatForLog(this Exception exception, string message, [CallerMemberName] string memberName = "")
        {
            return memberName + ": " + message + ", reason: '" + exception.Message + "'.";
        }

        /// <summary>
        /// Formats a message for a log line, e.g. "Load: basket was empty".
        /// </summary>
        public static string FormatForLog(this string message, [CallerMemberName] string memberName = "")
        {
            return memberName + ": " + message;
        }

        /// <summary>
        /// Throws the exception again keeping its original stack trace.
        /// </summary>
        public static void Rethrow(this Exception exception)
        {
            ExceptionDispatchInfo.Capture(exception).Throw();
        }
    }
}
