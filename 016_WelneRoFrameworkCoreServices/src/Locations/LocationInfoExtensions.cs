using System;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public static class LocationInfoExtensions
    {
        /// <summary>
        /// Address, city, state and zip code, the present parts joined by ", ",
        /// e.g. "1 Main St, Springfield, IL 62701".
        /// </summary>
        public static string GetFullAddress(this LocationInfo locationInfo)
        {
            var stateAndZipCode = string.Join(" ", new[] { locationInfo.State, locationInfo.ZipCode }
                .Where(part => !string.IsNullOrWhiteSpace(part)));

            return string.Join(", ", new[] { locationInfo.Address, locationInfo.City, stateAndZipCode }
                .Where(part => !string.IsNullOrWhiteSpace(part)));
        }

        /// <summary>
        /// The nearest opening time from the given moment: today's opening if it has not passed yet,
        /// else the opening of the next day within a week that has working hours.
        /// </summary>
        public static bool TryGetClosestWorkDateTime(this LocationInfo locationInfo, DateTimeOffset currentDateTime, out DateTimeOffset closestWorkDateTime)
        {
            for (var days = 0; days <= 7; days++)
            {
                var date = currentDateTime.Date.AddDays(days);
                var dayWorkHours = locationInfo.WorkingHours.FirstOrDefault(hours => hours.Day == date.DayOfWeek);
                if (dayWorkHours == null || (days == 0 && currentDateTime.TimeOfDay > dayWorkHours.OpeningTime))
                {
                    continue;
                }

                closestWorkDateTime = new DateTimeOffset(date + dayWorkHours.OpeningTime, currentDateTime.Offset);
                return true;
            }

            closestWorkDateTime = currentDateTime;
            return false;
        }
    }
}
