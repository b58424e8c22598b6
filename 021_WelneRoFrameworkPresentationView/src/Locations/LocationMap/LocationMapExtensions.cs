/*
 * Converts between the app's Point and Bounds types and the Google Maps LatLng and LatLngBounds
 * types. It also tests whether one bounds rectangle lies within another. The map screen uses these
 * to compare the visible region with the view model's known area.
 */
using Android.Gms.Maps.Model;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    /// <summary>
    /// Provides extension methods for the LocationMap
    /// </summary>
    public static class LocationMapExtensions
    {
        public static LatLng ToGoogleCoordinates(this Point point)
        {
            return new LatLng(point.Latitude, point.Longitude);
        }

        public static Point ToPoint(this LatLng coordinate)
        {
            return new Point(coordinate.Latitude, coordinate.Longitude);
        }

        public static LatLngBounds ToGoogleBounds(this Bounds bounds)
        {
            // A null Bounds comes back as null, which the map screen reads as having no known area
            // yet; otherwise the southwest corner is passed first, as LatLngBounds expects.
            return bounds == null
                ? null
                : new LatLngBounds(bounds.SouthWest.ToGoogleCoordinates(), bounds.NorthEast.ToGoogleCoordinates());
        }

        public static Bounds ToBounds(this LatLngBounds bounds)
        {
            // Passes northeast, southwest and center to the Bounds constructor in that order.
            return new Bounds(bounds.Northeast.ToPoint(), bounds.Southwest.ToPoint(), bounds.Center.ToPoint());
        }

        public static bool IsInsideOf(this LatLngBounds innerBounds, LatLngBounds bounds)
        {
            // Both corners inside means the whole rectangle is inside: inner SW (5,5) and NE
            // (10,10) lie within outer SW (0,0) and NE (20,20), so the result is true.
            return bounds.Contains(innerBounds.Northeast) && bounds.Contains(innerBounds.Southwest);
        }
    }
}
