/*
 * Device geolocation contract: it holds the current Point and a monitoring flag, reports
 * permission and service state, starts or stops monitoring, and pushes updates to subscribed
 * ILocationAwareHandler instances.
 */
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Locations
{
    public interface IGeolocationService
    {
        Point Location { get; }
        bool IsMonitoring { get; }
        
        bool ShouldRequestLocationTrackingPermissions { get; }
        bool IsLocationServicesEnabled { get; }
        
        void SubscribeLocationHandler(ILocationAwareHandler handler);
        /// <summary>
        /// The subscribe and unsubscribe method names differ, so pair them on the same handler
        /// instance.
        /// </summary>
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
