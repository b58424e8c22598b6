/*
 * Helpers that turn values into the text sent as analytics parameters: optional brace wrapping, a
 * short date and a time with UTC offset.
 */
using System;

namespace WelneRo.Framework.Analytics.Utils
{
    internal static class AnalyticsEventParamValueFormatter
    {
        /// <summary>
        /// Wraps the value in double curly braces unless the analytics formatting changes are enabled.
        /// </summary>
        public static string WrapInFourCurlyBraces<T>(T value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (AppAnalytics.Instance.NapkynChangesEnabled)
            {
                return value.ToString();
            }

            // Example: 5 becomes "{{5}}". Each escaped pair in the interpolation yields one
            // literal brace.
            return $"{{{{{value}}}}}";
        }

        public static string FormatToShortDate(DateTime dateTime)
        {
            // Uses the current culture's short date pattern, so the output varies by device
            // locale.
            return dateTime.ToShortDateString();
        }

        public static string FormatToTime(DateTime dateTime)
        {
            // Example: "14:05:09 GMT+02:00". For a DateTime, zzz gives the device's local offset.
            return dateTime.ToString("HH:mm:ss \"GMT\"zzz");
        }
    }
}
