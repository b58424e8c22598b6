/*
 * Hosts two fragments on one portrait screen, a map and a locations list, each in its own frame
 * layout, and shows exactly one of them at a time according to the view model's IsMapMode flag.
 * OnCreate creates or recovers the fragments by tag, places them in their frames, and subscribes
 * to the view model's mode interaction so that each request re-runs AdjustMapMode. OnResume runs
 * AdjustMapMode again, so the visible frame matches the flag whenever the screen comes back.
 * Touches may also hide the keyboard, and permission results are passed on to the map fragment.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Map.LocationsScreen;
using WelneRo.ZalnoRel.Droid.Views.Map.MapScreen;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;
using WelneRo.ZalnoRel.Droid.Utils;

namespace WelneRo.ZalnoRel.Droid.Views.Map
{
    [Activity(Theme = "@style/AppTheme.NoActionBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MapActivity : BindableAppCompatActivityBase<MapLocationsViewModel, MapLocationsViewModelParameters>
    {
        /// <summary>
        /// These tags are used when the fragments are committed and again when they are looked up
        /// after recreation, so the two uses must stay the same.
        /// </summary>
        private const string MapFragmentTag = "MapFragmentTag";
        private const string LocationsFragmentTag = "LocationsFragmentTag"; 
        
        private View _mapFrameLayout;
        private View _locationsFrameLayout;
        
        private MapFragment _mapFragment;
        private LocationsFragment _locationsFragment;

        #region Overrides
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.map_activity);

            _mapFrameLayout = FindViewById<FrameLayout>(Resource.Id.map_activity_frame_layout);
            _locationsFrameLayout = FindViewById<FrameLayout>(Resource.Id.locations_activity_frame_layout);

            // A null bundle means a first launch, so fresh fragments are built. Otherwise the
            // fragment manager has already restored the fragments, and they are fetched by tag so
            // the fields point at those live instances.
            if (savedInstanceState == null)
            {
                _mapFragment = MapFragment.NewInstance();
                _locationsFragment = LocationsFragment.NewInstance();
            }
            else
            {
                _mapFragment = (MapFragment)SupportFragmentManager.FindFragmentByTag(MapFragmentTag);
                _locationsFragment = (LocationsFragment)SupportFragmentManager.FindFragmentByTag(LocationsFragmentTag);
            }

            // Each container gets its fragment in a separate transaction. Both fragments stay
            // attached even though AdjustMapMode hides one of the two frames.
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.map_activity_frame_layout, _mapFragment, MapFragmentTag)
                .Commit();
            
            SupportFragmentManager
                .BeginTransaction()
                .Replace(Resource.Id.locations_activity_frame_layout, _locationsFragment, LocationsFragmentTag)
                .Commit();

            // Each request raised through ModeInteraction re-reads IsMapMode and swaps which frame
            // is visible.
            ViewModel.ModeInteraction.RequestedWeakSubscribe(ChangeMapModeRequested);
        }
        
        protected override void OnResume()
        {
            base.OnResume();
            
            AdjustMapMode();
        }
        #endregion Overrides

        #region EventHandlers

        private void ChangeMapModeRequested(object sender, EventArgs e)
        {
            AdjustMapMode();
        }

        #endregion EventHandlers

        #region Methods

        /// <summary>
        /// The hidden frame is set to Gone rather than Invisible, so it takes no layout space. For
        /// example, IsMapMode true shows the map frame and removes the locations frame, and false
        /// does the reverse.
        /// </summary>
        private void AdjustMapMode()
        {
            if (ViewModel.IsMapMode)
            {
                _mapFrameLayout.Visibility = ViewStates.Visible;
                _locationsFrameLayout.Visibility = ViewStates.Gone;
            }
            else
            {
                _mapFrameLayout.Visibility = ViewStates.Gone;
                _locationsFrameLayout.Visibility = ViewStates.Visible;
            }
        }
        
        #endregion Methods
        
        /// <summary>
        /// The base dispatch runs first so the touched view handles the event. The keyboard helper
        /// then checks the touch, and the base result is returned unchanged.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            var ret = base.DispatchTouchEvent(ev);

            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);
            
            return ret;
        }
        
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
            [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            // The result is forwarded by hand so the map fragment receives it. The null check
            // covers a fragment that was not found by its tag.
            _mapFragment?.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
