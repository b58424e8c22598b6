/*
 * Passes fused location provider callbacks to GeolocationService. Every result forwards its last
 * location, while an availability report is forwarded only when it differs from the previous one.
 */
using Android.Gms.Location;

namespace WelneRo.ZalnoRel.Droid.Services.Location
{
    public class LocationUpdateCallback : LocationCallback
    {
        private readonly GeolocationService _geolocationService;

        /// <summary>
        /// Null until the first availability report, so that report is always forwarded. For
        /// example, reports true, true, false forward true and then false.
        /// </summary>
        private bool? _isLocationAvailable;

        public LocationUpdateCallback(GeolocationService geolocationService)
        {
            _geolocationService = geolocationService;
        }

        public override void OnLocationResult(LocationResult result)
        {
            base.OnLocationResult(result);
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
