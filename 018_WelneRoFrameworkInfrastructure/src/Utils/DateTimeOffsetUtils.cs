using System;

namespace WelneRo.Framework.Infrastructure.Utils
{
    public static class DateTimeOffsetUtils
    {
        /// <summary>
        /// Keeps the clock time as it reads and marks it local, e.g. 14:30 at +05:00 gives 14:30 local.
        /// </summary>
        public static DateTime TreatAsLocalTime(this DateTimeOffset dateTimeOffset)
        {
            return DateTime.SpecifyKind(dateTimeOffset.DateTime, DateTimeKind.Local);
        }

        /// <summary>
        /// Keeps the clock time as it reads and marks it local.
        /// </summary>
        public static DateTime TreatAsLocalTime(this DateTime dateTime)
        {
            return DateTime.SpecifyKind(dateTime, DateTimeKind.Local);
        }
    }
}
