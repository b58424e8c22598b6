using System;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Locations
{
    /// <summary>
    /// Full store record: its info, amenities, status and the distance to the user.
    /// </summary>
    public class Location
    {
        public Location(
            LocationInfo locationInfo,
            LocationAmenities locationAmenities,
            string description,
            LocationStatusType status,
            double? distance,
            bool supportOnlineOrdering,
            IEnumerable<string> tags,
            IEnumerable<CustomField> customFields)
        {
            LocationInfo = locationInfo;
            LocationAmenities = locationAmenities;
            Description = description;
            Status = status;
            Distance = distance;
            SupportOnlineOrdering = supportOnlineOrdering;
            Tags = tags?.ToList() ?? new List<string>();
            CustomFields = customFields?.ToList() ?? new List<CustomField>();
        }

        public LocationInfo LocationInfo { get; private set; }

        public LocationAmenities LocationAmenities { get; private set; }

        public string Description { get; private set; }

        public LocationStatusType Status { get; private set; }

        public double? Distance { get; private set; }

        public bool SupportOnlineOrdering { get; private set; }

        public IReadOnlyCollection<string> Tags { get; private set; }

        public IReadOnlyCollection<CustomField> CustomFields { get; private set; }

        public bool IsOpen => Status == LocationStatusType.Open;

        /// <summary>
        /// True when the store is not open, or when today's closing time at the store is less than
        /// the given span away. A day without hours counts as closed; equal opening and closing
        /// times mean open around the clock.
        /// </summary>
        public bool IsClosedOrClosingSoon(TimeSpan timeBeforeClosing)
        {
            if (!IsOpen || LocationInfo == null)
            {
                return true;
            }

            var locationNow = LocationInfo.LocationDateTime;
            var todayHours = LocationInfo.WorkingHours.FirstOrDefault(hours => hours.Day == locationNow.DayOfWeek);
            if (todayHours == null)
            {
                return true;
            }

            if (todayHours.OpeningTime == todayHours.ClosingTime)
            {
                return false;
            }

            var closingTime = todayHours.ClosingTime > todayHours.OpeningTime
                ? todayHours.ClosingTime
                : todayHours.ClosingTime.Add(TimeSpan.FromDays(1));

            return closingTime - locationNow.TimeOfDay < timeBeforeClosing;
        }
    }
}
