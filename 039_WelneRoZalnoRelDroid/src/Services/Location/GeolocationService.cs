/*
 * Tracks device location through the Google Play services fused location provider and passes
 * changes to subscribed ILocationAwareHandler objects. StartLocationMonitoring registers a
 * LocationUpdateCallback, which calls OnLocationChanged and OnLocationAvailabilityChanged; those
 * methods update Location and notify handlers. The service also checks and requests runtime
 * permissions and opens settings screens. Two request codes separate an ordinary permission
 * request from a forced one, after which UpdateState may open the settings screen. Handlers are
 * held weakly, so subscribing does not keep them alive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Locations;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using AndroidX.Core.Content;
using WelneRo.Framework.Navigation;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Common.Utils;
using Plugin.CurrentActivity;
using Android.Content.Res;
using Android;

namespace WelneRo.ZalnoRel.Droid.Services.Location
{
    public class GeolocationService : IGeolocationService
    {
        /// <summary>
        /// IsGeolocationServiceRequestCode matches both codes. The force code marks a request after
        /// which UpdateState may open the settings screen.
        /// </summary>
        private const int GeolocationServiceRequestCode = 10010;
        private const int GeolocationServiceForceRequestCode = 10011;

        /// <summary>
        /// Intervals are in milliseconds: updates are requested about every 5 seconds, and the
        /// provider may deliver them as often as every 1 second.
        /// </summary>
        private const int LocationUpdateInterval = 5000;
        private const int FastestLocationUpdateInterval = 1000;

        private FusedLocationProviderClient _fusedLocationProviderClient;
        /// <summary>
        /// Acts as the on/off flag for monitoring: it is set by StartLocationMonitoring and cleared
        /// by StopLocationMonitoring.
        /// </summary>
        private LocationCallback _locationCallback;

        /// <summary>
        /// Created on the first read of Instance. The constructor is still public, so other
        /// instances can also be created.
        /// </summary>
        private static readonly Lazy<GeolocationService> LazyInstance =
            new Lazy<GeolocationService>(() => new GeolocationService());

        /// <summary>
        /// Weak references let subscribers be collected without unsubscribing. Dead entries are
        /// purged before each notification.
        /// </summary>
        private List<WeakReference<ILocationAwareHandler>> _locationAwareHandlers;

        public GeolocationService()
        {
            // Reads CrossCurrentActivity.Current.AppContext, so the current-activity plugin must
            // already be set up when the first instance is built.
            _fusedLocationProviderClient =
                LocationServices.GetFusedLocationProviderClient(CrossCurrentActivity.Current.AppContext);

            _locationAwareHandlers = new List<WeakReference<ILocationAwareHandler>>();
        }

        public static GeolocationService Instance => LazyInstance.Value;

        public Point Location { get; private set; }

        /// <summary>
        /// Holds canAskAgain from the previous UpdateState(int, bool) call and starts as false.
        /// </summary>
        private bool CanAskAgain { get; set; }

        /// <summary>
        /// True only once a callback is registered and at least one location has arrived. Right
        /// after StartLocationMonitoring it stays false until the first fix.
        /// </summary>
        public bool IsMonitoring => _locationCallback != null && Location != null;

        public bool ShouldRequestLocationTrackingPermissions
        {
            get
            {
                // Before Android 6.0 (API 23) permissions are granted at install time, so no
                // runtime request is needed.
                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    return false;
                }

                var activityContext = CrossCurrentActivity.Current.AppContext;
                var coarsePermissionStatus = ContextCompat.CheckSelfPermission(activityContext, Manifest.Permission.AccessCoarseLocation);
                var finePermissionStatus = ContextCompat.CheckSelfPermission(activityContext, Manifest.Permission.AccessFineLocation);
                // A request is needed only when neither permission is granted; coarse or fine
                // alone is enough.
                var shouldRequestLocationTracking = coarsePermissionStatus != Permission.Granted
                                                    && finePermissionStatus != Permission.Granted;

                return shouldRequestLocationTracking;
            }
        }

        public bool IsLocationServicesEnabled
        {
            get
            {
                var activityContext = CrossCurrentActivity.Current.AppContext;
                bool locationServicesEnabled;

                // From Android 9 (API 28) LocationManager reports the location switch directly.
                // Older versions read the deprecated secure location mode setting instead.
                if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
                {
                    var locationManager = (LocationManager)activityContext.GetSystemService(Context.LocationService);
                    locationServicesEnabled = locationManager.IsLocationEnabled;
                }
                else
                {
#pragma warning disable CS0618 // Type or member is obsolete
                    var locationMode = Settings.Secure.GetInt(activityContext.ContentResolver, Settings.Secure.LocationMode);
#pragma warning restore CS0618 // Type or member is obsolete
                    locationServicesEnabled = locationMode != (int)SecureSettingsLocationMode.Diabled;
                }

                return locationServicesEnabled;
            }
        }

        public static bool IsGeolocationServiceRequestCode(int requestCode)
        {
            return requestCode == GeolocationServiceRequestCode || requestCode == GeolocationServiceForceRequestCode;
        }

        public static bool IsLocationPermission(string permission)
        {
            return (Manifest.Permission.AccessCoarseLocation.Equals(permission)
                    || Manifest.Permission.AccessFineLocation.Equals(permission));
        }

        public bool IsLocationTrackingAvailable()
        {
            var packageManager = CrossCurrentActivity.Current.AppContext.PackageManager;
            return packageManager.HasSystemFeature(PackageManager.FeatureLocation);
        }

        public bool AreLocationTrackingPermissionsGranted()
        {
            // A device without the location feature reports false even when no permission request
            // is needed.
            return IsLocationTrackingAvailable() && !ShouldRequestLocationTrackingPermissions;
        }

        public void RequestLocationPermissions()
        {
            RequestLocationPermissions(false);
        }

        private void RequestLocationPermissions(bool navigateToSettingsIfNeeded)
        {
            var activity = CrossCurrentActivity.Current.Activity;

            var permissions = new[]
            {
                Manifest.Permission.AccessCoarseLocation,
                Manifest.Permission.AccessFineLocation
            };

            // Android returns this code with the permission result, so the result can be matched
            // to this service and to the forced flow.
            activity.RequestPermissions(permissions, navigateToSettingsIfNeeded
                ? GeolocationServiceForceRequestCode
                : GeolocationServiceRequestCode);
        }

        public void SubscribeLocationHandler(ILocationAwareHandler handler)
        {
            // There is no duplicate check. A handler subscribed twice gets two entries and is
            // notified twice.
            _locationAwareHandlers.Add(new WeakReference<ILocationAwareHandler>(handler));
        }

        public void UnsubscribeLocationAwareHandler(ILocationAwareHandler handler)
        {
            // Only the first entry whose live target equals the handler is removed. An entry whose
            // target has already been collected never matches.
            var reference = _locationAwareHandlers.FirstOrDefault(wr =>
            {
                return wr.TryGetTarget(out var h) && h == handler;
            });

            if (reference != null)
            {
                _locationAwareHandlers.Remove(reference);
            }
        }

        private void RaiseOnLocationChanged()
        {
            CleanUpLocationAwareHandlers();

            // Iterates over a copy, so a handler that subscribes or unsubscribes inside its
            // callback does not change the list being enumerated.
            foreach (var wr in _locationAwareHandlers.ToList())
            {
                if (wr.TryGetTarget(out var h))
                {
                    h.OnLocationChanged(Location);
                }
            }
        }

        private void RaiseOnLocationPermissionChanged(bool isAvailable)
        {
            CleanUpLocationAwareHandlers();

            foreach (var wr in _locationAwareHandlers.ToList())
            {
                if (wr.TryGetTarget(out var h))
                {
                    h.OnLocationPermissionChanged(isAvailable);
                }
            }
        }

        private void CleanUpLocationAwareHandlers()
        {
            var deadReferences = _locationAwareHandlers
                .Where(wr => !wr.TryGetTarget(out _))
                .ToList();

            foreach (var deadReference in deadReferences)
            {
                _locationAwareHandlers.Remove(deadReference);
            }
        }

        private LocationRequest BuildLocationRequest()
        {
            // The settings check rebuilds this same request, so both describe identical accuracy
            // and interval needs.
            var locationRequest = new LocationRequest()
                .SetPriority(LocationRequest.PriorityHighAccuracy)
                .SetInterval(LocationUpdateInterval)
                .SetFastestInterval(FastestLocationUpdateInterval);

            return locationRequest;
        }

        public bool StartLocationMonitoring()
        {
            // The callback is assigned before the asynchronous registration starts, so a second
            // call made while registration is still pending also returns false.
            if (_locationCallback != null)
            {
                return false;
            }

            var locationRequest = BuildLocationRequest();
            _locationCallback = new LocationUpdateCallback(this);
            // Registration is not awaited, so a true result means monitoring was requested, not
            // that updates have begun.
            RequestLocationUpdatesAsync(locationRequest).FireAndForget();

            return true;
        }

        private async Task RequestLocationUpdatesAsync(LocationRequest locationRequest)
        {
            if (_locationCallback != null)
            {
                await _fusedLocationProviderClient.RequestLocationUpdatesAsync(locationRequest, _locationCallback);
                // Runs with shouldRequest false, so unsatisfied device settings open no screen on
                // this path.
                await CheckLocationPermissionSatisfactionAsync(shouldRequest: false);
            }
        }

        private async Task CheckLocationPermissionSatisfactionAsync(bool shouldRequest)
        {
            var locationSettingsRequestBuilder = new LocationSettingsRequest.Builder();
            locationSettingsRequestBuilder.AddAllLocationRequests(new[]
            {
                BuildLocationRequest()
            });

            var locationSettingsRequest = locationSettingsRequestBuilder.Build();
            var settingsClient = LocationServices.GetSettingsClient(CrossCurrentActivity.Current.AppContext);

            try
            {
                // CheckLocationSettingsAsync throws ResolvableApiException when the device
                // settings cannot meet the request. The settings screen opens only when
                // shouldRequest is true.
                await settingsClient.CheckLocationSettingsAsync(locationSettingsRequest);
            }
            catch (ResolvableApiException)
            {
                if (shouldRequest)
                {
                    ShowLocationSettings();
                }
            }
            catch (Exception)
            {
                
            }
        }

        public bool StopLocationMonitoring()
        {
            if (_locationCallback == null)
            {
                return false;
            }

            // Removal is not awaited. Clearing the callback and Location right away makes
            // IsMonitoring false and lets StartLocationMonitoring run again.
            _fusedLocationProviderClient.RemoveLocationUpdatesAsync(_locationCallback).FireAndForget();
            _locationCallback = null;
            Location = null;

            return true;
        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
            // Add a small epsilon so points near (0, 0) are excluded.
            if (location == null
                || (Math.Abs(location.Latitude) < Point.CoordinatesComparisonEps && Math.Abs(location.Longitude) < Point.CoordinatesComparisonEps))
            {
                return;
            }

            // Add a small epsilon so floating point round-offs do not trigger updates.
            if (Location != null
                && Math.Abs(location.Latitude - Location.Latitude) < Point.CoordinatesComparisonEps
                && Math.Abs(location.Longitude - Location.Longitude) < Point.CoordinatesComparisonEps)
            {
                return;
            }

            // Example: with Location at (50.0, 14.0), a fix that differs from it by less than
            // Point.CoordinatesComparisonEps in both coordinates is dropped. A fix that differs by
            // more in either coordinate replaces Location and notifies handlers.
            Location = new Point(location.Latitude, location.Longitude);
            RaiseOnLocationChanged();
        }

        public void OnLocationAvailabilityChanged(bool isAvailable)
        {
            if (!isAvailable)
            {
                // Clearing Location makes IsMonitoring false until a new fix arrives. Handlers
                // learn of the lost availability through the permission-changed event.
                Location = null;
            }

            RaiseOnLocationPermissionChanged(isAvailable);
        }

        public void UpdateState()
        {
            // Recomputes permission state and reports it to handlers without starting or stopping
            // monitoring.
            var availableState = AreLocationTrackingPermissionsGranted();
            RaiseOnLocationPermissionChanged(availableState);
        }

        public void UpdateState(int requestCode, bool canAskAgain)
        {
            var userAction = requestCode == GeolocationServiceForceRequestCode;
            // Example: a first forced request that returns canAskAgain false opens settings,
            // because CanAskAgain starts false. After an ordinary request returns true, the next
            // forced denial with false does not open settings; the one after it does.
            var hasToAskPermissions = userAction && !canAskAgain && !CanAskAgain;
            var permissionGranted = AreLocationTrackingPermissionsGranted();

            // If a callback exists but no fix has arrived, StartLocationMonitoring returns false
            // and nothing changes.
            if (permissionGranted && !IsMonitoring)
            {
                StartLocationMonitoring();
            }
            else if (!permissionGranted && hasToAskPermissions)
            {
                ShowLocationSettings();
            }

            // Stored after the decision, so the next call compares against this result.
            CanAskAgain = canAskAgain;
            RaiseOnLocationPermissionChanged(permissionGranted);
        }

        public void ShowLocationSettings()
        {
            Intent intent;

            // Without granted permissions app details open; otherwise the device location
            // settings open.
            if (!AreLocationTrackingPermissionsGranted())
            {
                intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings,
                    Android.Net.Uri.FromParts("package", CrossCurrentActivity.Current.AppContext.PackageName, null));
            }
            else
            {
                intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            }

            // Launched from the activity that CrossCurrentActivity currently tracks.
            CrossCurrentActivity.Current.Activity.StartActivity(intent);
        }

        public async Task TryResolveLocationIssuesIfNeededAsync()
        {
            // When permissions are granted and no fix has arrived yet, settings are checked with
            // prompting and monitoring starts if it has not already. Otherwise permissions are
            // requested with the force code, so UpdateState may later open the settings screen.
            if (AreLocationTrackingPermissionsGranted() && !IsMonitoring)
            {
                await CheckLocationPermissionSatisfactionAsync(shouldRequest: true);

                if (_locationCallback == null)
                {
                    StartLocationMonitoring();
                }
            }
            else
            {
                RequestLocationPermissions(navigateToSettingsIfNeeded: true);
            }
        }
    }
}
