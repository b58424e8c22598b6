/*
 * Two one-way bindings that drive a GoogleMap from bound values: one adds a marker built from each
 * MarkerOptions it receives, the other moves the camera by each CameraUpdate.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using FlexiMvvm.Bindings;
using FlexiMvvm.Bindings.Custom;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Droid.Bindings
{
    public static class GoogleMapBindingExtensions
    {
        /// <summary>
        /// Each value pushed through this binding calls AddMarker, so every update adds another
        /// marker instead of replacing the earlier one; the returned Marker is discarded.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<GoogleMap, MarkerOptions> AddMarkerBinding(
            [NotNull] this IItemReference<GoogleMap> viewReference)
        {
            return new TargetItemOneWayCustomBinding<GoogleMap, MarkerOptions>(
                viewReference,
                (view, marker) => view.AddMarker(marker),
                () => nameof(GoogleMap.AddMarker));
        }

        /// <summary>
        /// MoveCamera repositions the camera at once, without animation, to the position the
        /// CameraUpdate describes.
        /// </summary>
        [NotNull]
        [Pure]
        public static TargetItemBinding<GoogleMap, CameraUpdate> MoveCameraBinding(
            [NotNull] this IItemReference<GoogleMap> viewReference)
        {
            return new TargetItemOneWayCustomBinding<GoogleMap, CameraUpdate>(
                viewReference,
                (view, position) => view.MoveCamera(position),
                () => nameof(GoogleMap.MoveCamera));
        }
    }
}
