using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace WelneRo.Framework.Infrastructure.Utils
{
    public static class ExceptionExtensions
    {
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
