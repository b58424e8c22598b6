/*
 * Wraps one store's map data as an item that the map clustering library can place at Position. The
 * fragment reads back the store's external id, open state and ordering support from the item when
 * its marker is tapped. CreateFromMapMarkerInfo builds an item from a StoreShortInfo, using the
 * store name as Title and the address as Snippet.
 */
using WelneRo.ZalnoRel.Application.Services.Location;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;

namespace WelneRo.ZalnoRel.Droid.Views.Map.MapScreen
{
    /// <summary>
    /// Derives from Java.Lang.Object so the Android clustering library can hold each instance as a
    /// Java object.
    /// </summary>
    public class MapClusterItem : Java.Lang.Object, IClusterItem
    {
        public MapClusterItem(string title, string snippet, LatLng position, string id, bool isOpen, bool supportsOrdering)
        {
            Position = position;
            Snippet = snippet;
            Title = title;
            ExternalId = id;
            IsOpen = isOpen;
            SupportsOrdering = supportsOrdering;
        }

        public string ExternalId { get; private set; }
        public bool IsOpen { get; private set; }
        public bool SupportsOrdering { get; private set; }
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }

        public static MapClusterItem CreateFromMapMarkerInfo(StoreShortInfo storeInfo)
        {
            return new MapClusterItem(
                storeInfo.Name,
                storeInfo.Address,
                storeInfo.Coordinates.ToGoogleCoordinates(),
                storeInfo.ExternalId,
                storeInfo.IsOpen,
                storeInfo.SupportOnlineOrdering
            );
        }
    }
}
