/*
 * Converts between the app's location Point and Bounds types and the Google Maps LatLng and
 * LatLngBounds types, and tests whether one bounds box lies within another.
 */
using Android.Gms.Maps.Model;
using LatLng = Android.Gms.Maps.Model.LatLng;
using LocationPoint = WelneRo.ZalnoRel.Application.Services.Location.Point;
using LocationBounds = WelneRo.ZalnoRel.Application.Services.Location.Bounds;

namespace WelneRo.ZalnoRel.Droid.Views.Map.MapScreen
{
    public static class MapExtensions
    {
        public static LatLng ToGoogleCoordinates(this LocationPoint point)
        {
            return new LatLng(point.Latitude, point.Longitude);
        }

        public static LocationPoint ToPoint(this LatLng coordinate)
        {
            return new LocationPoint { Latitude = coordinate.Latitude, Longitude = coordinate.Longitude };
        }

        public static LatLngBounds ToGoogleBounds(this LocationBounds bounds)
        {
            // A null Bounds gives null, which OnCameraIdle in the fragment treats as nothing
            // loaded yet.
            if (bounds == null)
            {
                return null;
            }

            return new LatLngBounds(bounds.SouthWest.ToGoogleCoordinates(), bounds.NorthEast.ToGoogleCoordinates());
        }

        public static LocationBounds ToBounds(this LatLngBounds bounds)
        {
            // Passes the corners in the order northeast, southwest, then the center point.
            return new LocationBounds(bounds.Northeast.ToPoint(), bounds.Southwest.ToPoint(), bounds.Center.ToPoint());
        }

        public static bool IsInsideOf(this LatLngBounds innerBounds, LatLngBounds bounds)
        {
            // Checks only the two corners: for an unrotated box, both corners being inside means
            // the whole box is inside.
            return bounds.Contains(innerBounds.Northeast) && bounds.Contains(innerBounds.Southwest);
        }
    }
}
