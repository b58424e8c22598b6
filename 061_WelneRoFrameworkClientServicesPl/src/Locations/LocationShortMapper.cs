using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    /// <summary>
    /// Location short mapper.
    /// </summary>
    public static class LocationShortMapper
    {
        /// <summary>
        /// Mapper from platform <see cref="ILocationShort"/> to <see cref="LocationShort"/>.
        /// </summary>
        /// <param name="locationShort">The <see cref="ILocationShort"/>.</param>
        /// <returns>The <see cref="LocationShort"/>.</returns>
        public static LocationShort ToFramework(this ILocationShort locationShort)
        {
            // LocationInfo has no null check here, unlike in LocationMapper, so a short location
            // without info throws a NullReferenceException.
            return new LocationShort(
                locationShort.LocationInfo.ToFramework(),
                LocationStatusMapper.ToFramework(locationShort.Status),
                locationShort.Distance,
                locationShort.SupportOnlineOrdering);
        }
    }
}
