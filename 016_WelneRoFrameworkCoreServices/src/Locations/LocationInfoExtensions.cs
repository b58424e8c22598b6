using System;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    public static class LocationInfoExtensions
    {
        private const int DaysInWeek = 7;

        /// <summary>
        /// Street address, city, then state and zip code, skipping the empty parts. Example:
        /// "1 Main St, Springfield, IL 62701".
        /// </summary>
        public static string GetFullAddress(this LocationInfo locationInfo, string separator = ", ")
        {
            var stateAndZip = string.Join(" ", new[] { locationInfo.State, locationInfo.ZipCode }.Where(part => !string.IsNullOrWhiteSpace(part)));

            return string.Join(separator, new[] { locationInfo.Address, locationInfo.City, stateAndZip }.Where(part => !string.IsNullOrWhiteSpace(part)));
        }

        /// <summary>
        /// The next opening time after <paramref name="from"/> (in the store's time), looking at
        /// most a week ahead in the working hours; false when the store has no working hours.
        /// </summary>
        public static bool TryGetClosestWorkDateTime(this LocationInfo locationInfo, DateTimeOffset from, out DateTimeOffset closestWorkDateTime)
        {
            for (var dayOffset = 0; dayOffset <= DaysInWeek; dayOffset++)
            {
                var date = from.Date.AddDays(dayOffset);
                var dayHours = locationInfo.WorkingHours.FirstOrDefault(hours => hours.Day == date.DayOfWeek);
                if (dayHours == null)
                {
                    continue;
                }

                var openingTime = new DateTimeOffset(date + dayHours.OpeningTime, from.Offset);
                if (openingTime > from)
                {
                    closestWorkDateTime = openingTime;
                    return true;
                }
            }

            closestWorkDateTime = default;
            return false;
        }
    }
}
