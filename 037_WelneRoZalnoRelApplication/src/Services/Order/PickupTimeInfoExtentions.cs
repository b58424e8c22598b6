using System;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// Extension methods of <see cref="TimeInfo"/>, <see cref="DateTime"/> and <see cref="TimeSpan"/> types.
    /// </summary>
    public static class PickupTimeInfoExtentions
    {
        /// <summary>
        /// Gets the time left until the chosen pickup time, or the lead interval when no time is chosen,
        /// as a readable string.
        /// </summary>
        /// <returns>Time range string</returns>
        public static string AsTimeRangeString(this TimeInfo time)
        {
            if (time == null)
            {
                return null;
            }

            // With a chosen time this gives the span from the store's local time to it, which is
            // negative once that time has passed. Without one it gives the lead interval.
            return GetPickupTimeRangeDetail(time.When.HasValue ? time.When.Value - time.LocationLocalTime : time.LeadInterval);
        }


        /// <summary>
        /// Returns ASAP time for TimeInfo.
        /// </summary>
        /// <param name="time"></param>
        /// <returns>ASAP time string</returns>
        public static string AsAsapTime(this TimeInfo time)
        {
            if (time == null)
            {
                return null;
            }
            // Without a chosen time the ASAP time is store local time plus lead time, for example
            // 10:05 plus 15 minutes shows as 10:20.
            return time.When.HasValue ? time.When.Value.ToShortTimeString() : (time.LocationLocalTime + time.LeadInterval).ToShortTimeString();
        }

        /// <summary>
        /// Converts given DateTime?/date into string
        /// </summary>
        /// <param name="dateTime">Time For cast</param>
        /// <returns>Casted string</returns>
        public static string AsDateAndWeekString(this DateTime? dateTime)
        {
            // The result is lowercased, for example "monday, jan 6". A null input gives an empty
            // string, not null.
            return dateTime.HasValue ? $"{dateTime.Value.DayOfWeek.ToString()}, {dateTime.Value.ToString("MMM d")}".ToLower() : string.Empty;
        }

        /// <summary>
        /// Converts given DateTime?/time into string
        /// </summary>
        /// <param name="dateTime">Time For cast</param>
        /// <returns>Casted string</returns>
        public static string AsTimeString(this DateTime? dateTime)
        {
            return dateTime.HasValue ? dateTime.Value.ToString("h:mm tt") : string.Empty;
        }

        private static string GetPickupTimeRangeDetail(TimeSpan ts)
        {
            // A negative span is flipped to positive and shown with a leading minus, so the parts
            // below are never negative.
            var isNegative = ts.TotalMilliseconds < 0;
            var sign = string.Empty;
            if (isNegative)
            {
                ts = -ts;
                sign = "-";
            }

            // Under one hour only minutes are shown. Seconds are dropped, so 59 seconds shows as
            // "0 minutes".
            if (ts.TotalHours < 1)
            {
                return $"{sign}{ts.Minutes} {GetStringMeasure(ts.Minutes, Strings.PickupTime_Minute, Strings.PickupTime_Minutes)}";
            }

            // Under one day shows hours and, when nonzero, minutes, for example "2 hours 5
            // minutes".
            if (ts.TotalDays < 1)
            {
                if (ts.Minutes == 0)
                {
                    return $"{sign}{ts.Hours} {GetStringMeasure(ts.Hours, Strings.PickupTime_Hour, Strings.PickupTime_Hours)}";
                }

                return $"{sign}{ts.Hours} {GetStringMeasure(ts.Hours, Strings.PickupTime_Hour, Strings.PickupTime_Hours)} {ts.Minutes} {GetStringMeasure(ts.Minutes, Strings.PickupTime_Minute, Strings.PickupTime_Minutes)}";
            }

            // A day or more shows days and, when nonzero, hours. Minutes are dropped, so 1 day 0
            // hours 30 minutes shows as "1 day".
            if (ts.Hours == 0)
            {
                return $"{sign}{ts.Days} {GetStringMeasure(ts.Days, Strings.PickupTime_Day, Strings.PickupTime_Days)}";
            }

            return $"{sign}{ts.Days} {GetStringMeasure(ts.Days, Strings.PickupTime_Day, Strings.PickupTime_Days)} {ts.Hours} {GetStringMeasure(ts.Hours, Strings.PickupTime_Hour, Strings.PickupTime_Hours)}";
        }

        private static string GetStringMeasure(int val, string measureSingular, string measurePlural)
        {
            // Only exactly 1 takes the singular, so 0 uses the plural.
            return val != 1 ? measurePlural : measureSingular;
        }

        /// <summary>
        /// Adds preparation minutes, then rounds up to the next multiple of minuteInterval. For
        /// example, 10:07 plus 16 minutes is 10:23, which becomes 10:30 with a 15-minute interval.
        /// minuteInterval must not be zero.
        /// </summary>
        public static TimeSpan AlignTime(this TimeSpan time, int preparationMinutes, int minuteInterval)
        {
            var result = time.Add(TimeSpan.FromMinutes(preparationMinutes));
            // Seconds count too: 10:20:30 rounds up to 10:25, as the time is shown and sent in whole minutes.
            var past = TimeSpan.FromTicks(result.Ticks % TimeSpan.FromMinutes(minuteInterval).Ticks);            
            if (past > TimeSpan.Zero)
            {
                result = result.Add(-past).Add(TimeSpan.FromMinutes(minuteInterval));
            }

            return result;
        }
    }
}
