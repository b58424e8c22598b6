/*
 * States for an empty nearby list, ranging from missing geolocation permission to no nearby
 * locations, or None.
 */
namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public enum NearbyEmptyState
    {
        NoGeolocationPermissions,
        GeolocationLoading,
        FetchingLocations,
        NoLocationsNearby,
        None
    }
}
