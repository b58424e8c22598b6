using System;

namespace WelneRo.Framework.Infrastructure.Utils
{
    /// <summary>
    /// Keeps the clock time of a value and drops its offset, so a store's local time can be shown
    /// and compared as a plain local time on the device.
    /// </summary>
    public static class DateTimeOffsetUtils
    {
        /// <summary>
        /// Example: 12:00-05:00 gives 12:00 (local kind), whatever the device's own offset is.
        /// </summary>
        public static DateTime TreatAsLocalTime(this DateTimeOffset dateTimeOffset)
        {
            return DateTime.SpecifyKind(dateTimeOffset.DateTime, DateTimeKind.Local);
        }
    }
}
