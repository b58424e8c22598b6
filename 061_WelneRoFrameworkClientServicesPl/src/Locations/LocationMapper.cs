/*
 * Maps locations in both directions between the platform ILocation and the framework Location.
 * ToFramework converts nested parts through their own mappers and turns the status string into
 * LocationStatusType. ToPlatform only copies members onto a new caller-chosen class.
 */
using System.Linq;

using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Location mapper.
    /// </summary>
    public static class LocationMapper
    {
        /// <summary>
        /// Mapper from platform <see cref="ILocation"/> to <see cref="Location"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/>.</param>
        /// <returns>The <see cref="Location"/>.</returns>
        public static Location ToFramework(this ILocation location)
        {
            // A missing LocationInfo stays null instead of throwing; the amenities and custom
            // fields below behave the same way.
            var locationInfo = location.LocationInfo?.ToFramework();
            var locationAmenities = location.LocationAmenities?.ToFramework();
            var description = location.Description;
            // Status goes through Enum.TryParse, so a null or unmatched string gives
            // default(LocationStatusType), and a numeric string such as "7" gives value 7 even if
            // no member has it.
            var status = LocationStatusMapper.ToFramework(location.Status);
            var distance = location.Distance;
            var supportOnlineOrdering = location.SupportOnlineOrdering;
            var tags = location.Tags;
            // Select is lazy: each custom field is converted only when the sequence is enumerated,
            // reading the source collection at that time.
            var customFields = location.CustomFields?.Select(cf => cf.ToFramework());

            return new Location(locationInfo, locationAmenities, description, status, distance, supportOnlineOrdering, tags, customFields);
        }

        /// <summary>
        /// Mapper from <see cref="ILocation"/> to platform <see cref="ILocation"/>.
        /// </summary>
        /// <param name="location">The <see cref="ILocation"/>.</param>
        /// <returns>The <see cref="ILocation"/>.</returns>
        public static TLocation ToPlatform<TLocation>(this ILocation location)
            where TLocation : ILocation, new()
        {
            // Source and target share ILocation, so members are assigned as they are: Status stays
            // a string and nested objects skip their mappers.
            return new TLocation()
            {
                LocationInfo = location.LocationInfo,
                LocationAmenities = location.LocationAmenities,
                Description = location.Description,
                Status = location.Status,
                Distance = location.Distance,
                SupportOnlineOrdering = location.SupportOnlineOrdering,
                Tags = location.Tags,
                CustomFields = location.CustomFields
            };
        }
    }
}
