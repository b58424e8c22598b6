/*
 * Wraps a location as a Java object that the Maps clustering library can place on the map. It
 * carries the coordinates, title and snippet the library uses, plus an external id, an open flag
 * and an online-ordering flag for the map screen's own use. All values are fixed at construction,
 * since every setter is private.
 */
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Location = WelneRo.Framework.Core.Services.Locations.Location;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    /// <inheritdoc cref="ClusterItem" />
    /// <summary>
    /// Represent a location to be displayed on a map
    /// </summary>
    public class LocationMapClusterItem : Java.Lang.Object, IClusterItem
    {
        public LocationMapClusterItem(string title, string snippet, LatLng position, string id, bool isOpen, bool supportOnlineOrdering)
        {
            Position = position;
            Snippet = snippet;
            Title = title;
            ExternalId = id;
            IsOpen = isOpen;
            SupportOnlineOrdering = supportOnlineOrdering;
        }

        public string ExternalId { get; private set; }
        public bool IsOpen { get; private set; }
        public bool SupportOnlineOrdering { get; private set; }
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }

        /// <summary>
        /// Maps the location's name to the title and its address to the snippet, and converts its
        /// coordinates to a LatLng through ToGoogleCoordinates.
        /// </summary>
        public static LocationMapClusterItem Create(Location location)
        {
            return new LocationMapClusterItem(location.LocationInfo.Name, location.LocationInfo.Address, location.LocationInfo.Coordinates.ToGoogleCoordinates(), location.LocationInfo.ExternalId, location.IsOpen, location.SupportOnlineOrdering);
        }
    }
}
