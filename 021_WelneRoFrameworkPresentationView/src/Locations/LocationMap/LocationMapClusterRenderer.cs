/*
 * Chooses the marker icon for single location items drawn by the Google Maps Android clustering
 * renderer. The four pin descriptors are built once in the constructor and reused for every
 * marker. OnBeforeClusterItemRendered runs for each item after the base renderer has set up its
 * marker options, and picks one of the four pins from two flags on the item.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using static WelneRo.Framework.Presentation.Resource;
using Java.Lang;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    public class LocationMapClusterRenderer : DefaultClusterRenderer
    {
        /// <summary>
        /// The four descriptors cover each combination of open or closed and with or without online
        /// ordering.
        /// </summary>
        private readonly BitmapDescriptor _openedPinBitmapDescriptor;

        private readonly BitmapDescriptor _closedPinBitmapDescriptor;

        private readonly BitmapDescriptor _openedOnlinePinBitmapDescriptor;

        private readonly BitmapDescriptor _closedOnlinePinBitmapDescriptor;

        public LocationMapClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager) : base(context, map, clusterManager)
        {
            _openedPinBitmapDescriptor = LocationsUtils.BitmapDescriptorFromVector(Drawable.img_pin_opened_48);
            _closedPinBitmapDescriptor = LocationsUtils.BitmapDescriptorFromVector(Drawable.img_pin_closed_48);
            _openedOnlinePinBitmapDescriptor = LocationsUtils.BitmapDescriptorFromVector(Drawable.img_pin_opened_online_48);
            _closedOnlinePinBitmapDescriptor = LocationsUtils.BitmapDescriptorFromVector(Drawable.img_pin_closed_online_48);
        }

        protected override void OnBeforeClusterItemRendered(Object p0, MarkerOptions p1)
        {
            base.OnBeforeClusterItemRendered(p0, p1);

            // Items of other types keep whatever icon the base renderer set. For example, an item
            // with SupportOnlineOrdering true and IsOpen false gets the closed online pin.
            if (p0 is LocationMapClusterItem locationMapClusterItem)
            {
                if (locationMapClusterItem.SupportOnlineOrdering)
                {
                    var icon = locationMapClusterItem.IsOpen ? _openedOnlinePinBitmapDescriptor : _closedOnlinePinBitmapDescriptor;
                    p1.SetIcon(icon);
                }
                else
                {
                    var icon = locationMapClusterItem.IsOpen ? _openedPinBitmapDescriptor : _closedPinBitmapDescriptor;
                    p1.SetIcon(icon);
                }
            }
        }
    }
}
