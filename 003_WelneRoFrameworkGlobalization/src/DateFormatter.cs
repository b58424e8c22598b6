/*
 * Formats a DateTime with a DateFormat pattern, using the current thread culture for names and
 * separators.
 */
using System;
using System.Globalization;

namespace WelneRo.Framework.Globalization
{
    public static class DateFormatter
    {
        public static string Format(DateTime date, DateFormat format)
        {
            return date.ToString(format.ToString(), CultureInfo.CurrentCulture);
        }
    }
}
