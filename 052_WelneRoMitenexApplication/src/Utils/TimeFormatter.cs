/*
 * Exposes the framework's time formatter in this namespace with a shared DefaultFormatter
 * instance, created once, for callers that need no specific settings.
 */
using WelneRo.Framework.Domain.Utils;

namespace WelneRo.Mitenex.Application.Utils
{
    public class TimeFormatter : WelneRo.Framework.Domain.Utils.TimeFormatter
    {
        public TimeFormatter()
        {
        }

        #region Static properties

        /// <summary>
        /// Default formatter without any specific settings.
        /// </summary>
        public static TimeFormatter DefaultFormatter { get; } = new TimeFormatter();

        #endregion
    }
}
