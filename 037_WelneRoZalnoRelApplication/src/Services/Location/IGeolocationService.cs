/*
 * Tracks the device position. It exposes a Location point, starts and stops monitoring and reports
 * success as a bool, and notifies subscribed ILocationAwareHandler objects. It also checks,
 * requests and tries to resolve location permission and settings issues.
 */
namespace WelneRo.ZalnoRel.Application.Services.Location
{
    using System.Threading.Tasks;

    public interface IGeolocationService
    {
        Point Location { get; }
        bool IsMonitoring { get; }
        bool ShouldRequestLocationTrackingPermissions { get; }
        bool IsLocationServicesEnabled { get; }
        void SubscribeLocationHandler(ILocationAwareHandler handler);
        void UnsubscribeLocationAwareHandler(ILocationAwareHandler handler);
        bool IsLocationTrackingAvailable();
        bool AreLocationTrackingPermissionsGranted();
        void RequestLocationPermissions();
        Task TryResolveLocationIssuesIfNeededAsync();
        bool StartLocationMonitoring();
        bool StopLocationMonitoring();
        void ShowLocationSettings();
    }
}
