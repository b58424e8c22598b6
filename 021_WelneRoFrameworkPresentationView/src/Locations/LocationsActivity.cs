/*
 * Shows a locations screen that hosts a map fragment and a list fragment in two frame layouts and
 * displays only one of them, depending on the view model's IsMapMode. The layout is re-applied in
 * OnResume and whenever the view model raises its mode-change interaction. Two options-menu items,
 * bound to the same ChangeModeCommand, are shown or hidden opposite to the current mode. The title
 * and activity indicator are bound to the view model. LocationsUtils converts a vector drawable
 * resource into a map marker image.
 */
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Presentation.Services.Location;
using WelneRo.Framework.Presentation.Views.Locations.LocationList;
using WelneRo.Framework.Presentation.Views.Locations.LocationMap;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Theme;
using WelneRo.Framework.Utils;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Presentation.Views.Locations
{
    [Theme(Desired = "General")]
    [Android.App.Activity]
    public class LocationsActivity : BindableAppCompatActivityBase<LocationsViewModel, LocationsParameters>
    {
        /// <summary>
        /// Tags let OnCreate find the fragments again through the fragment manager after the
        /// activity is recreated; both must match the tags used in the Replace transactions.
        /// </summary>
        private const string MapFragmentTag = "MapFragmentTag";
        private const string LocationsFragmentTag = "LocationsFragmentTag";

        private FrameworkAppBarLayout _appBarLayout;

        private View _mapFrameLayout;
        private View _locationsFrameLayout;

        private LocationMapFragment _mapFragment;
        private LocationListFragment _locationsFragment;

        private IMenuItem _locationsModeMenuItem;
        private IMenuItem _mapModeMenuItem;

        private BindingSet<LocationsViewModel> _optionsMenuBindingSet;

        private TextView _titleTextView;

        /// <summary>
        /// Looks up the view on first access and caches it, so it only works after SetContentView
        /// has run in OnCreate.
        /// </summary>
        private TextView TitleTextView => _titleTextView ?? (_titleTextView =
            FindViewById<TextView>(Resource.Id.locations_title_textview).NotNull(
                nameof(TitleTextView)));

        private ActivityIndicatorViewHolder ActivityIndicatorViewHolder { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Must run before any FindViewById call below, otherwise those lookups find no views.
            SetContentView(Resource.Layout.activity_locations);
            this.AdjustToolbar(Resource.Id.locations_toolbar, true);

            _appBarLayout = FindViewById<FrameworkAppBarLayout>(Resource.Id.locations_app_bar_layout);

            _mapFrameLayout = FindViewById<FrameLayout>(Resource.Id.locations_map_content_frame_layout);
            _locationsFrameLayout = FindViewById<FrameLayout>(Resource.Id.locations_list_content_frame_layout);

            var activityIndicatorView = FindViewById<ActivityIndicatorView>(Resource.Id.locations_activity_indicator_view);
            ActivityIndicatorViewHolder = new ActivityIndicatorViewHolder(activityIndicatorView);

            // On a fresh start new fragments are created; on recreation the fragment manager has
            // restored them, so they are fetched by tag instead of duplicating them.
            if (savedInstanceState == null)
            {
                _mapFragment = LocationMapFragment.NewInstance();
                _locationsFragment = LocationListFragment.NewInstance();
            }
            else
            {
                _mapFragment = (LocationMapFragment) SupportFragmentManager.FindFragmentByTag(MapFragmentTag);
                _locationsFragment = (LocationListFragment)SupportFragmentManager.FindFragmentByTag(LocationsFragmentTag);
            }

            // Each Replace stores the fragment under its tag, which is what the FindFragmentByTag
            // calls rely on after the next recreation.
            SupportFragmentManager.BeginTransaction().Replace(
                Resource.Id.locations_map_content_frame_layout,
                _mapFragment,
                MapFragmentTag).Commit();
            SupportFragmentManager.BeginTransaction().Replace(
                Resource.Id.locations_list_content_frame_layout,
                _locationsFragment,
                LocationsFragmentTag).Commit();

            // When the view model requests a mode change, the handler re-applies visibility and
            // menu items from IsMapMode.
            ViewModel.ModeInteraction.RequestedWeakSubscribe(ChangeMapModeRequested);
        }

        #region Binding

        /// <summary>
        /// Both menu items run ChangeModeCommand, so the command decides the new mode;
        /// AdjustMenuItems keeps only one item visible at a time.
        /// </summary>
        public void BindOptionsMenu(BindingSet<LocationsViewModel> bindingSet)
        {
            bindingSet.Bind(this)
                .For<IOptionsMenuSource, object>(v => v.OnOptionsItemSelectedBinding(Resource.Id.locations_map_menu_item))
                .To(vm => vm.ChangeModeCommand);

            bindingSet.Bind(this)
                .For<IOptionsMenuSource, object>(v => v.OnOptionsItemSelectedBinding(Resource.Id.locations_list_menu_item))
                .To(vm => vm.ChangeModeCommand);
        }

        public override void Bind(BindingSet<LocationsViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(TitleTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.Title);

            bindingSet.Bind(ActivityIndicatorViewHolder).For(v => v.SetViewModelBinding())
                  .To(vm => vm.ActivityIndicatorViewModel);
        }
        #endregion

        /// <summary>
        /// Re-applies the mode on each resume so the visible container and menu items match
        /// IsMapMode even if it changed while the activity was paused.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            AdjustMapMode();

            GeolocationService.Instance.UpdateState();
        }

        /// <summary>
        /// The menu can be created after OnCreate and recreated later, so the menu item fields stay
        /// null until this runs.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.locations, menu);

            _locationsModeMenuItem = menu.FindItem(Resource.Id.locations_list_menu_item);
            _mapModeMenuItem = menu.FindItem(Resource.Id.locations_map_menu_item);

            _locationsModeMenuItem.SetTitle(Strings.Accessibility_Locations_ListMode_Button);
            _mapModeMenuItem.SetTitle(Strings.Accessibility_Locations_MapMode_Button);

            AdjustMenuItems();

            // Disposes the previous binding set before binding a newly inflated menu, so commands
            // stay attached only to the current menu items.
            _optionsMenuBindingSet?.Dispose();

            _optionsMenuBindingSet = new BindingSet<LocationsViewModel>(ViewModel);
            BindOptionsMenu(_optionsMenuBindingSet);
            _optionsMenuBindingSet.Apply();

            return true;
        }

        private void ChangeMapModeRequested(object sender, EventArgs e)
        {
            AdjustMapMode();
        }

        /// <summary>
        /// For example, with IsMapMode true the map container is visible, the list is gone, the app
        /// bar drops a shadow, and the list-mode menu item is the one shown.
        /// </summary>
        private void AdjustMapMode()
        {
            if (ViewModel.IsMapMode)
            {
                _mapFrameLayout.Visibility = ViewStates.Visible;
                _locationsFrameLayout.Visibility = ViewStates.Gone;

                _appBarLayout.DropShadow(true);
            }
            else
            {
                _mapFrameLayout.Visibility = ViewStates.Gone;
                _locationsFrameLayout.Visibility = ViewStates.Visible;

                _appBarLayout.DropShadow(false);
            }

            AdjustMenuItems();
        }

        /// <summary>
        /// Guards against a null view model and null menu items because OnResume and the mode
        /// handler can run before OnCreateOptionsMenu has set the items.
        /// </summary>
        private void AdjustMenuItems()
        {
            if (ViewModel != null)
            {
                if (ViewModel.IsMapMode)
                {
                    _mapModeMenuItem?.SetVisible(false);
                    _locationsModeMenuItem?.SetVisible(true);
                }
                else
                {
                    _locationsModeMenuItem?.SetVisible(false);
                    _mapModeMenuItem?.SetVisible(true);
                }
            }
        }
        
        /// <summary>
        /// Returns true even if NavigateBackCommand is null, so the up action is always reported as
        /// handled.
        /// </summary>
        public override bool OnSupportNavigateUp()
        {
            ViewModel.NavigateBackCommand?.Execute();
            return true;
        }
        
        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The touch is delivered to the views first, then the keyboard is hidden if the touch
            // lies outside an edit text; the original dispatch result is returned unchanged.
            var res = base.DispatchTouchEvent(ev);

            KeyboardHelper.HideKeyboardIfTouchOutsideEditText(this, ev);

            return res;
        }
    }

    public static class LocationsUtils 
    {
        /// <summary>
        /// Renders the vector drawable to a bitmap with GetBitmapFromVectorDrawable, then wraps it
        /// as a Google Maps BitmapDescriptor for use as a marker icon.
        /// </summary>
        public static Android.Gms.Maps.Model.BitmapDescriptor BitmapDescriptorFromVector(int vectorResId)
        {
            return Android.Gms.Maps.Model.BitmapDescriptorFactory.FromBitmap(vectorResId.GetBitmapFromVectorDrawable());
        }
    }
}
