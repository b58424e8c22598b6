/*
 * Callbacks for a new position and for a change in location permission.
 */
namespace WelneRo.ZalnoRel.Application.Services.Location
{
    public interface ILocationAwareHandler
    {
        void OnLocationChanged(Point p);
        void OnLocationPermissionChanged(bool isGeolocationAllowed);
    }
}
