/*
 * Shows the location from LocationDetailsMapViewModel as a single marker on the map. It also binds
 * the map view's select button to a command and shows or hides that button based on IsSelectable.
 * Two independent events must both happen before the marker is drawn: the map must finish loading,
 * and a view model must be set. UpdateMapPosition is called after each of these events and draws
 * only when both are done.
 */
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using AndroidX.Fragment.App;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.Map
{
    public class LocationDetailsMapViewHolder : ViewHolderBase<View, LocationDetailsMapViewModel>
    {
        /// <summary>
        /// Set on the first successful UpdateMapPosition. After that, later view models no longer
        /// move the marker or the camera.
        /// </summary>
        private bool _isInitialized;

        public LocationDetailsMapViewHolder(LocationDetailsMapView view, FragmentManager fragmentManager) : base(view)
        {
            Constructor(view, fragmentManager);
        }

        private void Constructor(LocationDetailsMapView view, FragmentManager fragmentManager)
        {
            Guard.NotNull(view, nameof(view));
            Guard.NotNull(fragmentManager, nameof(fragmentManager));

            // UpdateMapPosition is passed as the map-ready callback. This covers the case where
            // the view model arrives before the map does.
            view.InitializeMap(fragmentManager, UpdateMapPosition);
        }

        private LocationDetailsMapView View => (LocationDetailsMapView)base.View;

        public override void Bind(BindingSet<LocationDetailsMapViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(View.SelectButton).For(v => v.ClickBinding())
                .To(vm => vm.SelectLocationCommand);

            // VisibleGoneValueConverter turns IsSelectable into a visibility, so false collapses
            // the button instead of only hiding it.
            bindingSet.Bind(View.SelectButton).For(v => v.VisibilityBinding())
                .To(vm => vm.IsSelectable)
                .WithConversion<VisibleGoneValueConverter>();
        }

        public override void SetViewModel(LocationDetailsMapViewModel viewModel)
        {
            base.SetViewModel(viewModel);

            if (viewModel is not null)
                UpdateMapPosition();
           
        }

        private void UpdateMapPosition()
        {
            // Worked case: if the map loads first, ViewModel is null and the call returns, and
            // then SetViewModel draws. If SetViewModel comes first, Map is null, and then
            // OnMapReady draws. In both orders the drawing happens exactly once.
            if (View.Map == null || _isInitialized || ViewModel == null)
                return;

            _isInitialized = true;

            Point point = ViewModel.Coordinates;
            var latLng = new LatLng(point.Latitude, point.Longitude);

            BitmapDescriptor markerIcon;
            // The pin icon shows whether the location is open at the time of drawing. It is not
            // updated if IsOpen changes later.
            if (ViewModel.IsOpen)
                markerIcon = BitmapDescriptorFactory.FromBitmap(BitmapUtils.GetBitmapFromVectorDrawable(Resource.Drawable.img_pin_opened_48)!);
            else
                markerIcon = BitmapDescriptorFactory.FromBitmap(BitmapUtils.GetBitmapFromVectorDrawable(Resource.Drawable.img_pin_closed_48)!);

            // The map is cleared first so the new marker is the only one shown.
            View.Map.Clear();
            View.Map.AddMarker(new MarkerOptions().SetPosition(latLng).SetIcon(markerIcon));
            // The camera is centred on the marker at zoom level 14, without animation.
            View.Map.MoveCamera(CameraUpdateFactory.NewLatLngZoom(latLng, 14));
        }
    }
}
