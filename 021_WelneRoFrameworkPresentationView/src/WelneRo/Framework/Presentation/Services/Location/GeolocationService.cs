/*
 * Tracks the device location through the fused location provider and pushes location and
 * availability changes to weakly referenced ILocationAwareHandler subscribers.
 * StartLocationMonitoring installs a LocationUpdateCallback and registers for updates in the
 * background. The callback forwards fixes to OnLocationChanged and availability flips to
 * OnLocationAvailabilityChanged, which filter them and then notify the handlers. Permission
 * requests go through the current activity using one of two request codes, and the activity is
 * expected to route the result to UpdateState(requestCode, canAskAgain). That method may start
 * monitoring or open settings. TryResolveLocationIssuesIfNeededAsync is the path that either
 * checks location settings with a prompt or requests permissions using the force code.
 */
using Android.Content;
using Android.Content.PM;
using Android.Gms.Location;
using Android.OS;
using AndroidX.Core.Content;
using FlexiMvvm.Collections;
using WelneRo.Framework.Core.Services.Locations;
using Plugin.CurrentActivity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Activity = Android.App.Activity;
using Location = Android.Locations.Location;
using Settings = Android.Provider.Settings;

namespace WelneRo.Framework.Presentation.Services.Location
{
    public class GeolocationService : IGeolocationService
    {
        /// <summary>
        /// The force code marks requests after which the settings screen may be opened if the user
        /// can no longer be asked.
        /// </summary>
        private const int GeolocationServiceRequestCode = 10010;
        private const int GeolocationServiceForceRequestCode = 10011;

        /// <summary>
        /// Milliseconds: updates are preferred every 5 s and accepted at most every 1 s.
        /// </summary>
        private const int LocationUpdateInterval = 5000;
        private const int FastestLocationUpdateInterval = 1000;

        /// <summary>
        /// Lazy&lt;T&gt; with its default mode creates the shared instance once, thread-safely, on
        /// first access of Instance.
        /// </summary>
        private static readonly Lazy<GeolocationService> LazyInstance = new Lazy<GeolocationService>(() =>
        {
            return new GeolocationService();
        });

        private FusedLocationProviderClient _fusedLocationProviderClient;
        private LocationCallback _locationCallback;
        /// <summary>
        /// Weak references keep subscribers that were never unsubscribed from being held alive;
        /// dead entries are pruned before each notification.
        /// </summary>
        private List<WeakReference<ILocationAwareHandler>> _locationAwareHandlers;

        public GeolocationService()
        {
            // Reads the application context from the current-activity plugin at construction time,
            // so the plugin has to be set up before the first instance is created.
            _fusedLocationProviderClient =
                LocationServices.GetFusedLocationProviderClient(CrossCurrentActivity.Current.AppContext);

            _locationAwareHandlers = new List<WeakReference<ILocationAwareHandler>>();
        }

        public static GeolocationService Instance
        {
            get { return LazyInstance.Value; }
        }

        public Point Location { get; private set; }
        /// <summary>
        /// Holds the canAskAgain value from the previous UpdateState(int, bool) call and starts as
        /// false.
        /// </summary>
        private bool CanAskAgain { get; set; }
        /// <summary>
        /// True only after monitoring has started and a first accepted fix has arrived; it turns
        /// false when availability is lost or monitoring stops.
        /// </summary>
        public bool IsMonitoring => _locationCallback != null && Location != null;

        public bool ShouldRequestLocationTrackingPermissions
        {
            get
            {
                if (Build.VERSION.SdkInt < BuildVersionCodes.M)
                {
                    return false;
                }
                Context context = CrossCurrentActivity.Current.AppContext;
                Permission result = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.AccessCoarseLocation);
                Permission result2 = ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.AccessFineLocation);
                // A request is needed only when neither coarse nor fine location is granted;
                // either one is enough.
                return result != Permission.Granted && result2 != Permission.Granted;
            }
        }

        public bool IsLocationServicesEnabled
        {
            get
            {
                Context context = CrossCurrentActivity.Current.AppContext;
                bool result;
                // API 28 added LocationManager.IsLocationEnabled; older versions read
                // Secure.LocationMode, where 0 means location is off.
                if ((int)Build.VERSION.SdkInt >= 28)
                {
                    result = ((Android.Locations.LocationManager)context.GetSystemService(Context.LocationService)).IsLocationEnabled;
                }
                else
                {
                    result = Settings.Secure.GetInt(context.ContentResolver, Settings.Secure.LocationMode) != 0;
                }
                return result;
            }
        }

        public static bool IsGeolocationServiceRequestCode(int requestCode)
        {
            return requestCode == GeolocationServiceRequestCode || requestCode == GeolocationServiceForceRequestCode;
        }
        /// <summary>
        /// Lets the activity tell location entries apart in a mixed permission result.
        /// </summary>
        public static bool IsLocationPermission(string permission)
        {
            return Android.Manifest.Permission.AccessCoarseLocation.Equals(permission) ||
                   Android.Manifest.Permission.AccessFineLocation.Equals(permission);
        }

        public bool IsLocationTrackingAvailable()
        {
            Context context = CrossCurrentActivity.Current.AppContext;
            return context.PackageManager.HasSystemFeature(PackageManager.FeatureLocation);
        }

        public bool AreLocationTrackingPermissionsGranted()
        {
            // True when the device has a location feature and at least one location permission is
            // granted.
            return IsLocationTrackingAvailable() && !ShouldRequestLocationTrackingPermissions;
        }

        public void RequestLocationPermissions()
        {
            RequestLocationPermissions(false);
        }

        private void RequestLocationPermissions(bool navigateToSettingsIfNeeded)
        {
            Activity activity = CrossCurrentActivity.Current.Activity;
            // The answer arrives in the activity's permission callback under the chosen code and
            // is expected to be handed to UpdateState(int, bool).
            activity.RequestPermissions(new string[] {
                Android.Manifest.Permission.AccessCoarseLocation,
                Android.Manifest.Permission.AccessFineLocation
            }, navigateToSettingsIfNeeded ? GeolocationServiceForceRequestCode : GeolocationServiceRequestCode);
        }

        public void SubscribeLocationHandler(ILocationAwareHandler handler)
        {
            // Duplicates are not checked, so a handler added twice is notified twice and needs two
            // unsubscribes.
            _locationAwareHandlers.Add(new WeakReference<ILocationAwareHandler>(handler));
        }

        public void UnsubscribeLocationAwareHandler(ILocationAwareHandler handler)
        {
            // Removes only the first live entry pointing to this handler; dead entries are left
            // for CleanUpLocationAwareHandlers.
            var currHandlerEntry = _locationAwareHandlers.FirstOrDefault(wr =>
            {
                return (wr.TryGetTarget(out ILocationAwareHandler currHandler) && currHandler == handler);
            });
            if (currHandlerEntry != null)
            {
                _locationAwareHandlers.Remove(currHandlerEntry);
            }
        }

        private void RaiseOnLocationChanged()
        {
            CleanUpLocationAwareHandlers();
            // Iterates over a snapshot so handlers may subscribe or unsubscribe inside their
            // callback without changing the list being enumerated.
            var handlers = _locationAwareHandlers.ToList();
            foreach (var handlerEntry in handlers)
            {
                if (handlerEntry.TryGetTarget(out ILocationAwareHandler locationAwareHandler))
                {
                    locationAwareHandler.OnLocationChanged(Location);
                }
            }
        }

        private void RaiseOnLocationPermissionChanged(bool isAvailable)
        {
            CleanUpLocationAwareHandlers();
            var handlers = _locationAwareHandlers.ToList();
            foreach (var handlerEntry in handlers)
            {
                if (handlerEntry.TryGetTarget(out ILocationAwareHandler locationAwareHandler))
                {
                    locationAwareHandler.OnLocationPermissionChanged(isAvailable);
                }
            }
        }
        private void CleanUpLocationAwareHandlers()
        {
            var notValidHandlers = _locationAwareHandlers.Where(wr => !wr.TryGetTarget(out ILocationAwareHandler _)).ToList();
            foreach (var notValidHandlerEntry in notValidHandlers)
            {
                _locationAwareHandlers.Remove(notValidHandlerEntry);
            }
        }

        private LocationRequest BuildLocationRequest()
        {
            // High-accuracy updates with the 5000 ms preferred and 1000 ms fastest intervals; the
            // settings check builds the same request.
            return new LocationRequest()
                .SetPriority(LocationRequest.PriorityHighAccuracy)
                .SetInterval(LocationUpdateInterval)
                .SetFastestInterval(FastestLocationUpdateInterval);
        }

        public bool StartLocationMonitoring()
        {
            // When monitoring is already running, the existing registration is kept and false is
            // returned.
            if (_locationCallback != null)
            {
                return false;
            }
            var locationRequest = BuildLocationRequest();
            _locationCallback = new LocationUpdateCallback(this);
            // Not awaited: true is returned as soon as the callback exists, before updates are
            // actually registered.
            RequestLocationUpdatesAsync(locationRequest).FireAndForget();
            return true;
        }

        private async Task RequestLocationUpdatesAsync(LocationRequest locationRequest)
        {
            if (_locationCallback != null)
            {
                await _fusedLocationProviderClient.RequestLocationUpdatesAsync(locationRequest, _locationCallback, null);
                // After registering, only checks the location settings; with false, an unsatisfied
                // check opens nothing.
                await CheckLocationPermissionSatisfactionAsync(false);
            }
        }

        private async Task CheckLocationPermissionSatisfactionAsync(bool shouldRequest)
        {
            var builder = new LocationSettingsRequest.Builder();
            var locationRequest = BuildLocationRequest();
            builder.AddAllLocationRequests(new[] { locationRequest });
            var locationSettingsRequest = builder.Build();
            var settingsClient = LocationServices.GetSettingsClient(CrossCurrentActivity.Current.AppContext);
            try
            {
                // Throws ResolvableApiException when device settings don't satisfy the request; on
                // that path the system settings screen is opened only when shouldRequest is true.
                // Any other failure is swallowed.
                await settingsClient.CheckLocationSettingsAsync(locationSettingsRequest);
            }
            catch (Android.Gms.Common.Apis.ResolvableApiException)
            {
                if (shouldRequest)
                {
                    ShowLocationSettings();
                }
            }
            catch (Exception)
            {
                //Failed to check location permissions/settings - ignore
            }
        }

        public bool StopLocationMonitoring()
        {
            if (_locationCallback == null)
            {
                return false;
            }
            // Removal is not awaited, but the callback is cleared at once, so IsMonitoring turns
            // false and monitoring can be started again right away.
            _fusedLocationProviderClient.RemoveLocationUpdatesAsync(_locationCallback).FireAndForget();
            _locationCallback = null;
            Location = null;
            return true;
        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
            // Fixes whose latitude and longitude are both within 0.00001 of zero are dropped.
            if (location == null || (Math.Abs(location.Latitude) < 0.00001 && Math.Abs(location.Longitude) < 0.00001)) //GPS TEST packets
            {
                return;
            }

            // A fix is ignored only if both deltas are below 0.00001. For example, moving from
            // 50.00000, 30.00000 to 50.000005, 30.000008 is ignored, while a latitude change of
            // 0.00002 alone is accepted.
            if (Location != null && Math.Abs(location.Latitude - Location.Latitude) < 0.00001 && Math.Abs(location.Longitude - Location.Longitude) < 0.00001)
            {
                return; //Too small location changed - ignore
            }
            Location = new Point(location.Latitude, location.Longitude);
            RaiseOnLocationChanged();
        }

        public void OnLocationAvailabilityChanged(bool isAvailable)
        {
            // Clearing the location makes IsMonitoring false, so
            // TryResolveLocationIssuesIfNeededAsync will run its settings check again.
            if (!isAvailable)
            {
                Location = null;
            }
            RaiseOnLocationPermissionChanged(isAvailable);
        }

        public void UpdateState()
        {
            bool hasPermissions = AreLocationTrackingPermissionsGranted();
            RaiseOnLocationPermissionChanged(hasPermissions);
        }

        public void UpdateState(int requestCode, bool canAskAgain)
        {
            // Settings open only for a force-code result when the user can't be asked now and also
            // couldn't be at the previous call. Because CanAskAgain starts false, the very first
            // force result with canAskAgain false already qualifies.
            bool shouldSkipRequest = requestCode == GeolocationServiceForceRequestCode && !canAskAgain && !CanAskAgain;

            bool hasPermissions = AreLocationTrackingPermissionsGranted();
            if (hasPermissions && !IsMonitoring)
            {
                StartLocationMonitoring();
            }
            else if (!hasPermissions && shouldSkipRequest)
            {
                //Means that permissions aren't provided and user doesn't want to provide them so lets open the settings.
                ShowLocationSettings();
            }
            // Saved after the decision so that the next call compares against this result.
            CanAskAgain = canAskAgain;
            RaiseOnLocationPermissionChanged(hasPermissions);
        }

        public void ShowLocationSettings()
        {
            Intent intent;
            // Without granted permissions, the app details screen is shown, where permissions are
            // changed. Otherwise the system location settings are shown.
            if (!AreLocationTrackingPermissionsGranted())
            {
                intent = new Intent(Settings.ActionApplicationDetailsSettings, Android.Net.Uri.FromParts("package", CrossCurrentActivity.Current.AppContext.PackageName, null));
            }
            else
            {
                intent = new Intent(Settings.ActionLocationSourceSettings);
            }
            CrossCurrentActivity.Current.Activity.StartActivity(intent);
        }

        public async Task TryResolveLocationIssuesIfNeededAsync()
        {
            // With permissions granted but no monitoring or no fix yet, it checks the settings
            // with a prompt; without permissions, it asks again using the force code.
            if (AreLocationTrackingPermissionsGranted() && !IsMonitoring)
            {
                await CheckLocationPermissionSatisfactionAsync(true);
                // If monitoring already started and is only waiting for a fix, the callback exists
                // and nothing is restarted.
                if (_locationCallback == null)
                {
                    StartLocationMonitoring();
                }
            }
            else
            {
                RequestLocationPermissions(true);
            }
        }
    }

    public class LocationUpdateCallback : LocationCallback
    {
        private readonly GeolocationService _geolocationService;

        /// <summary>
        /// Stays null until the first report arrives, so the first availability report is always
        /// forwarded.
        /// </summary>
        private bool? _isLocationAvailable;

        public LocationUpdateCallback(GeolocationService geolocationService)
        {
            _geolocationService = geolocationService;
        }

        public override void OnLocationResult(LocationResult result)
        {
            base.OnLocationResult(result);
            // LastLocation may be null, which OnLocationChanged discards.
            _geolocationService.OnLocationChanged(result.LastLocation);
        }

        public override void OnLocationAvailability(LocationAvailability locationAvailability)
        {
            base.OnLocationAvailability(locationAvailability);
            if (_isLocationAvailable != locationAvailability.IsLocationAvailable)
            {
                _isLocationAvailable = locationAvailability.IsLocationAvailable;
                _geolocationService.OnLocationAvailabilityChanged(_isLocationAvailable.Value);
            }
        }
    }
}
