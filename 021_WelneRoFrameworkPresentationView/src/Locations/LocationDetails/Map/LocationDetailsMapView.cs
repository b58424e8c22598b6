/*
 * A map region that inflates its own layout and exposes the resulting Google Map plus a select
 * button. Init runs from the constructor and fills SelectButton. InitializeMap finds the
 * SupportMapFragment through the given fragment manager and asks it for the map, registering this
 * view as the callback. OnMapReady later stores the map and calls the action that was passed to
 * InitializeMap.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Presentation;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationDetails.Map
{
    public class LocationDetailsMapView : RelativeLayout, IOnMapReadyCallback
    {
        /// <summary>
        /// Holds the action passed to InitializeMap. OnMapReady skips it while it is null or when
        /// its target can no longer be obtained.
        /// </summary>
        private WeakAction? _onMapReadyWeakAction;

        public LocationDetailsMapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context);
        }

        /// <summary>
        /// Stays null until OnMapReady runs, so callers must check it before use.
        /// </summary>
        public GoogleMap? Map { get; private set; }
        public Button SelectButton { get; private set; }


        public void InitializeMap(FragmentManager fragmentManager, Action onMapReady)
        {
            var fragment = FindViewById<View>(Resource.Id.layout_location_details_map_fragment);
            var mapFragment = (SupportMapFragment)fragmentManager.FindFragmentById(Resource.Id.layout_location_details_map_fragment)!;

            mapFragment.GetMapAsync(this);

            _onMapReadyWeakAction = new WeakAction(onMapReady);
        }

        private void Init(Context context)
        {
            LayoutInflater.From(context)!.Inflate(Resource.Layout.layout_location_details_map, this);

            SelectButton = FindViewById<Button>(Resource.Id.layout_location_details_select_button);
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            Map = googleMap;
            // Turns off the toolbar that Google Maps shows after a marker is tapped.
            Map.UiSettings.MapToolbarEnabled = false;
            if (_onMapReadyWeakAction != null && _onMapReadyWeakAction.TryGetTarget(out var target))
                _onMapReadyWeakAction.Invoke(target);
        }

    }
}
