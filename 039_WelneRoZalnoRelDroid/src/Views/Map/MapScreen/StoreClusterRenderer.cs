/*
 * Chooses a map marker icon for each store before it is drawn, using three pin images that are
 * built once in the constructor and shared by all markers. The base renderer runs first; then, for
 * a MapClusterItem, stores that do not support ordering get the no-ordering pin. Stores that
 * support ordering get the opened or closed pin depending on IsOpen. Items of other types keep
 * whatever icon the base renderer set.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using WelneRo.ZalnoRel.Droid.Utils;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using Com.Google.Maps.Android.Clustering.View;

namespace WelneRo.ZalnoRel.Droid.Views.Map.MapScreen
{
    public class StoreClusterRenderer : DefaultClusterRenderer
    {
        private readonly BitmapDescriptor _mapPinOpenedBitmapDescriptor;
        private readonly BitmapDescriptor _mapPinClosedBitmapDescriptor;
        private readonly BitmapDescriptor _mapPinNoOrderingBitmapDescriptor;

        /// <summary>
        /// Converting the vector drawables once avoids rebuilding a descriptor for every rendered
        /// marker.
        /// </summary>
        public StoreClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager) : base (context, map, clusterManager)
        {
            _mapPinOpenedBitmapDescriptor = BitmapUtils.BitmapDescriptorFromVector(Resource.Drawable.map_pin_opened);
            _mapPinClosedBitmapDescriptor = BitmapUtils.BitmapDescriptorFromVector(Resource.Drawable.map_pin_closed);
            _mapPinNoOrderingBitmapDescriptor = BitmapUtils.BitmapDescriptorFromVector(Resource.Drawable.map_pin_noordering);
        }

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object p0, MarkerOptions p1)
        {
            // The base call comes first so that the icon set below replaces any default it
            // applied.
            base.OnBeforeClusterItemRendered(p0, p1);

            if (p0 is MapClusterItem item)
            {
                // Ordering support is checked before IsOpen, so an open store without ordering
                // still gets the no-ordering pin.
                if (item.SupportsOrdering)
                {
                    if (item.IsOpen)
                    {
                        p1.SetIcon(_mapPinOpenedBitmapDescriptor);
                    }
                    else
                    {
                        p1.SetIcon(_mapPinClosedBitmapDescriptor);
                    }
                }
                else
                {
                    p1.SetIcon(_mapPinNoOrderingBitmapDescriptor);
                }
            }
        }
    }
}
