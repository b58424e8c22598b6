/*
 * Builds a one-line log message from a header and an exception's message, prefixed by the calling
 * member's name, e.g. "Load: Fetch failed, reason: 'Timeout'."
 */
using System;
using System.Runtime.CompilerServices;

namespace WelneRo.Framework.Logging
{
    public static class ExceptionExtensions
    {
        public static string FormatForLog(this Exception exception, string messageHeader, [CallerMemberName] string memberName = "")
        {
            if (exception == null) throw new ArgumentNullException(nameof(exception));
            if (messageHeader == null) throw new ArgumentNullException(nameof(messageHeader));

            return memberName + ": " + messageHeader + ", reason: '" + exception.Message + "'.";
        }
    }
}
