using System;
using System.Globalization;

namespace WelneRo.Mitenex.Application.Utils
{
    /// <summary>
    /// Used to format date objects.
    /// </summary>
    public static class DateFormatter
    {
        /// <summary>
        /// Month first, four-digit year, e.g. "03/07/2024".
        /// </summary>
        public const string DateFormat = "MM/dd/yyyy";

        /// <summary>
        /// Formats the date using provided format (default DateFormat)
        /// </summary>
        public static string FormatDate(DateTime date, string dateFormat = DateFormat)
        {
            // A fresh culture is built on each call.
            var culture = CultureInfo.CreateSpecificCulture("en-US");
            // Fixing the separator keeps the slash even if the culture's default separator is
            // changed.
            culture.DateTimeFormat.DateSeparator = "/";
            return date.ToString(dateFormat, culture);
        }
    }
}
