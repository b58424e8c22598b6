/*
 * Callback target for location updates and for changes in geolocation permission.
 */
namespace WelneRo.Framework.Core.Services.Locations
{
    public interface ILocationAwareHandler
    {
        void OnLocationChanged(Point p);

        void OnLocationPermissionChanged(bool isGeolocationAllowed);
    }
}
