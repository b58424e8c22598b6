/*
 * Converts detailed location data from the platform ILocationInfo shape to the framework
 * LocationInfo, and copies it into another platform type. The framework direction parses the
 * textual latitude and longitude into a Point, turns delivery-mode codes into DeliveryMode values,
 * and maps work hours through WorkHoursMapper. Null input gives null.
 */
using System.Globalization;
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class LocationInfoMapper
    {
        public static LocationInfo? ToFramework(this ILocationInfo? locationInfo)
        {
            if (locationInfo == null)
                return null;

            // Each code is mapped lazily through DeliveryModeMapper.ToFramework, so unknown or
            // empty codes become Unspecified. A null list stays null.
            var supportedDeliveryModes = locationInfo.SupportedDeliveryModes?.Select(DeliveryModeMapper.ToFramework);
            Point? point = null;
            // A Point is built only when both strings parse with the invariant culture, so a dot
            // is the decimal separator on every device. For example, "47.61" and "-122.33" give
            // Point(47.61, -122.33). If either value is null, empty or unparsable, point stays
            // null.
            if (double.TryParse(locationInfo.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var latitude) &&
                double.TryParse(locationInfo.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var longitude))
            {
                point = new Point(latitude, longitude);
            }

            // The arguments are positional, so their order must follow the LocationInfo
            // constructor. The raw Latitude and Longitude strings are passed as well as the parsed
            // point. Regular hours use WorkHoursMapper.ToDayWorkHours and special hours use
            // WorkHoursMapper.ToFramework, and a null list of either kind stays null.
            return new LocationInfo(locationInfo.LocationId,
                                    locationInfo.ExternalId,
                                    locationInfo.Name,
                                    point,
                                    locationInfo.State,
                                    locationInfo.City,
                                    locationInfo.Address,
                                    locationInfo.ZipCode,
                                    locationInfo.AddressExtended,
                                    locationInfo.Continent,
                                    locationInfo.WebSite,
                                    locationInfo.OrderUrl,
                                    locationInfo.MenuUrl,
                                    locationInfo.OpenDate,
                                    locationInfo.ReopenDate,
                                    locationInfo.AccuracyScore,
                                    locationInfo.Latitude,
                                    locationInfo.Longitude,
                                    locationInfo.Country,
                                    locationInfo.PhoneNumber,
                                    locationInfo.UtcOffset,
                                    locationInfo.WorkHours?.Select(WorkHoursMapper.ToDayWorkHours),
                                    locationInfo.SpecialWorkHours?.Select(WorkHoursMapper.ToFramework),
                                    supportedDeliveryModes);
        }

        /// <summary>
        /// The platform copy assigns every member by name with no conversion, so collections and
        /// delivery-mode codes are reused as they are. No null check is made.
        /// </summary>
        public static TLocationInfo ToPlatform<TLocationInfo>(this ILocationInfo locationInfo)
            where TLocationInfo : ILocationInfo, new()
        {
            return new TLocationInfo
            {
                LocationId = locationInfo.LocationId,
                ExternalId = locationInfo.ExternalId,
                Name = locationInfo.Name,
                Latitude = locationInfo.Latitude,
                Longitude = locationInfo.Longitude,
                State = locationInfo.State,
                City = locationInfo.City,
                Address = locationInfo.Address,
                ZipCode = locationInfo.ZipCode,
                AddressExtended = locationInfo.AddressExtended,
                Continent = locationInfo.Continent,
                WebSite = locationInfo.WebSite,
                OrderUrl = locationInfo.OrderUrl,
                MenuUrl = locationInfo.MenuUrl,
                OpenDate = locationInfo.OpenDate,
                ReopenDate = locationInfo.ReopenDate,
                AccuracyScore = locationInfo.AccuracyScore,
                Country = locationInfo.Country,
                PhoneNumber = locationInfo.PhoneNumber,
                UtcOffset = locationInfo.UtcOffset,
                WorkHours = locationInfo.WorkHours,
                SpecialWorkHours = locationInfo.SpecialWorkHours,
                SupportedDeliveryModes = locationInfo.SupportedDeliveryModes
            };
        }
    }
}
