/*
 * Converts summary location data from the platform ILocationInfoShort shape to the framework
 * LocationInfoShort, and copies it into another platform type. In the framework direction,
 * delivery-mode codes become DeliveryMode values and work hours go through WorkHoursMapper. Unlike
 * the detailed mapper, latitude and longitude are passed through without parsing.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class LocationInfoShortMapper
    {
        public static LocationInfoShort? ToFramework(this ILocationInfoShort? locationInfoShort)
        {
            if (locationInfoShort == null)
                return null;

            // Codes are mapped lazily through DeliveryModeMapper.ToFramework, so unknown or empty
            // codes become Unspecified. A null list stays null.
            var supportedDeliveryModes = locationInfoShort.SupportedDeliveryModes?.Select(DeliveryModeMapper.ToFramework);

            // The arguments are positional, so their order must match the LocationInfoShort
            // constructor. Regular hours use ToDayWorkHours and special hours use ToFramework, and
            // null lists stay null.
            return new LocationInfoShort(locationInfoShort.LocationId,
                                         locationInfoShort.ExternalId,
                                         locationInfoShort.Name,
                                         locationInfoShort.Latitude,
                                         locationInfoShort.Longitude,
                                         locationInfoShort.Address,
                                         locationInfoShort.ZipCode,
                                         locationInfoShort.City,
                                         locationInfoShort.State,
                                         locationInfoShort.Country,
                                         locationInfoShort.PhoneNumber,
                                         locationInfoShort.UtcOffset,
                                         locationInfoShort.WorkHours?.Select(WorkHoursMapper.ToDayWorkHours),
                                         locationInfoShort.SpecialWorkHours?.Select(WorkHoursMapper.ToFramework),
                                         supportedDeliveryModes);
        }

        /// <summary>
        /// Members are assigned by name with no conversion, so collections are reused as they are.
        /// A null source throws.
        /// </summary>
        public static TLocationInfoShort ToPlatform<TLocationInfoShort>(this ILocationInfoShort locationInfoShort)
            where TLocationInfoShort : ILocationInfoShort, new()
        {
            return new TLocationInfoShort
            {
                LocationId = locationInfoShort.LocationId,
                ExternalId = locationInfoShort.ExternalId,
                Name = locationInfoShort.Name,
                Latitude = locationInfoShort.Latitude,
                Longitude = locationInfoShort.Longitude,
                Address = locationInfoShort.Address,
                ZipCode = locationInfoShort.ZipCode,
                City = locationInfoShort.City,
                State = locationInfoShort.State,
                Country = locationInfoShort.Country,
                PhoneNumber = locationInfoShort.PhoneNumber,
                UtcOffset = locationInfoShort.UtcOffset,
                WorkHours = locationInfoShort.WorkHours,
                SpecialWorkHours = locationInfoShort.SpecialWorkHours,
                SupportedDeliveryModes = locationInfoShort.SupportedDeliveryModes
            };
        }
    }
}
