/*
 * Decides whether weekly hours cover the device's current local time, using only the first entry
 * whose Day matches today; with no entry for today the result is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public static class DayWorkHoursExtensions
    {
        public static bool IsOpenNow(this IEnumerable<DayWorkHours> workHours)
        {
            var now = DateTime.Now;
            var currentDay = now.DayOfWeek;
            var currentTime = now.TimeOfDay;

            var currentDayWorkHours = workHours.FirstOrDefault(h => h.Day == currentDay);
            if (currentDayWorkHours == null)
            {
                return false;
            }

            if (currentDayWorkHours.OpeningTime == currentDayWorkHours.ClosingTime)
            {
                return true;
            }

            // Closing earlier than opening means the range runs past midnight. For example, 22:00
            // to 02:00 counts as open at 23:00 and at 01:00 but not at 12:00. Both ends are
            // inclusive here.
            if (currentDayWorkHours.ClosingTime < currentDayWorkHours.OpeningTime)
            {
                return currentTime >= currentDayWorkHours.OpeningTime || currentTime <= currentDayWorkHours.ClosingTime;
            }

            return currentTime <= currentDayWorkHours.ClosingTime && currentTime >= currentDayWorkHours.OpeningTime;
        }
    }
}
