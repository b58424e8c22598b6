using System;
using System.Globalization;

namespace WelneRo.Framework.Domain.Utils
{
    /// <summary>
    /// Formats a time of day for display in 12-hour form, e.g. 13:05 as "1:05 PM".
    /// </summary>
    public class TimeFormatter
    {
        public string FormatToTime(TimeSpan time)
        {
            return DateTime.MinValue.Add(time).ToString("h:mm tt", CultureInfo.InvariantCulture);
        }
    }
}
