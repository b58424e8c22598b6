/*
 * Shows nearby locations as clustered markers on a Google map and keeps the map, the view model
 * and a bottom info flyout in step. OnCreateView inflates the layout and subscribes to the view
 * model's location collection and interaction requests. OnResume finds or adds the child map
 * fragment and requests the map; OnMapReady places the camera and builds the cluster manager, and
 * the map and cluster listeners are attached after that. Camera-idle events decide whether to hand
 * the visible bounds to the view model or show a search-in-area button. Marker taps run view model
 * commands, and the resulting requests slide the flyout in or out and reset the map's bottom
 * padding.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Android.Animation;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.Algo;
using Com.Google.Maps.Android.Clustering.View;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.Commands;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using Location = WelneRo.Framework.Core.Services.Locations.Location;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    using Analytics = WelneRo.Framework.Application.Analytics.Analytics;

    /// <inheritdoc cref="BindableFragmentBase{LocationMapViewModel}" />
    /// <summary>
    /// This fragment represents a screen displaying all restaurants close to user on a map
    /// </summary>
    public class LocationMapFragment : BindableFragmentBase<LocationMapViewModel>,
        IOnMapReadyCallback,
        GoogleMap.IOnCameraIdleListener,
        GoogleMap.IOnMapClickListener,
        ClusterManager.IOnClusterClickListener,
        ClusterManager.IOnClusterItemClickListener,
        ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Zoom step shared by cluster taps and the zoom buttons.
        /// </summary>
        private const float ZoomIncrement = 1.2f;
        private const float AutoloadZoomLevel = 5f;
        /// <summary>
        /// Duration of the flyout slide in either direction.
        /// </summary>
        private const int FlyoutAnimationDurationMilliseconds = 250;
        private const int ZoomAnimationDurationMilliseconds = 200;
        /// <summary>
        /// Extra pixels of bottom map padding added to the search-in-area button's height while the
        /// flyout is hidden.
        /// </summary>
        private const int MapPadding = 20;

        private readonly ILogger _logger = FrameworkLogging.LoggerFactory.CreateLogger<LocationMapFragment>();

        /// <summary>
        /// The inflated root, kept so a retained instance can return it again from OnCreateView
        /// instead of inflating and subscribing a second time.
        /// </summary>
        private View _view;
        private GoogleMap _map;
        private SupportMapFragment _mapFragment;
        private ClusterManager _clusterManager;
        /// <summary>
        /// Position requested before the map was ready; OnMapReady applies it once and clears it.
        /// </summary>
        private LocationMapPosition _positionToDisplay;
        private ImageButton _locationsImageButton;
        private Button _searchInAreaButton;
        private TextView _loadingTextView;
        private ImageButton _zoomInImageButton;
        private ImageButton _zoomOutImageButton;
        private ViewGroup _storeShortInfoViewGroup;
        private View _storeDetailsView;
        private ShortLocationInfoViewHolder MapLocationInfoViewHolder { get; set; }
        private Button _storeSelectButton;
        /// <summary>
        /// Becomes true only after the flyout's height has been measured and its starting offsets
        /// applied; until then, global layout passes keep retrying.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// True while the flyout is off screen. OnMapReady and the hide animation set it, the show
        /// animation clears it, and AdjustMapPadding reads it to pick the bottom padding.
        /// </summary>
        private bool _isHiddenStoreInfoFlyout;


        /// <summary>
        /// RetainInstance keeps this instance across configuration changes, which is what lets
        /// OnCreateView reuse the cached view.
        /// </summary>
        public static LocationMapFragment NewInstance()
        {
            return new LocationMapFragment
            {
                RetainInstance = true
            };
        }

        /// <inheritdoc cref="BindableFragmentBase{T}.OnCreateView" />
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A restored, retained fragment already holds its views and subscriptions, so
            // returning the cached root avoids attaching every handler a second time.
            if (savedInstanceState != null && RetainInstance && _view != null)
            {
                return _view;
            }

            _view = inflater.Inflate(Resource.Layout.fragment_location_map, container, false);
            _locationsImageButton = _view.FindViewById<ImageButton>(Resource.Id.location_map_enable_location_image_button);
            _searchInAreaButton = _view.FindViewById<Button>(Resource.Id.location_map_search_in_area_button);
            _loadingTextView = _view.FindViewById<TextView>(Resource.Id.location_map_loading_text_view);
            _zoomInImageButton = _view.FindViewById<ImageButton>(Resource.Id.location_map_zoom_in_image_button);
            _zoomOutImageButton = _view.FindViewById<ImageButton>(Resource.Id.location_map_zoom_out_image_button);
            _storeShortInfoViewGroup = _view.FindViewById<ViewGroup>(Resource.Id.location_map_location_info_container);
            _storeDetailsView = _view.FindViewById<View>(Resource.Id.location_map_location_info_view);
            MapLocationInfoViewHolder = new ShortLocationInfoViewHolder(_storeDetailsView);
            _storeSelectButton = _view.FindViewById<Button>(Resource.Id.location_map_select_store_button);

            // Collection changes add or clear markers, and the three interaction requests below
            // move the camera, sync the my-location layer and show or hide the flyout.
            ViewModel.LoadedLocations
                .CollectionChangedWeakSubscribe(LoadedStoresInfo_CollectionChanged);

            ViewModel.DisplayPlaceInteraction.RequestedWeakSubscribe(DisplayMapPositionHandler);
            ViewModel.LocationAvailabilityInteraction.RequestedWeakSubscribe(LocationPermissionsChangedHandler);
            ViewModel.StoreInfoInteraction.RequestedWeakSubscribe(StoreShortInfoRequestedHandler);

            _searchInAreaButton.ClickWeakSubscribe(SearchInAreaButton_Click);
            // Layout passes on the flyout container first set its hidden offsets and afterwards
            // keep the map padding in step with its size.
            _storeShortInfoViewGroup.ViewTreeObserver.AddOnGlobalLayoutListener(this);
            // Both zoom buttons share one handler, which tells them apart by sender.
            _zoomInImageButton.ClickWeakSubscribe(OnZoomButtonClick);
            _zoomOutImageButton.ClickWeakSubscribe(OnZoomButtonClick);

            return _view;
        }

        /// <inheritdoc cref="AndroidX.Fragment.App.Fragment.OnResume" />
        public override void OnResume()
        {
            base.OnResume();
            // The first resume is where the map is requested; each later resume only re-attaches
            // listeners.
            SetupMapIfNeeded();
        }

        /// <summary>
        /// Callback method to be invoked when the global layout state or the visibility of views within the view tree changes
        /// </summary>
        public void OnGlobalLayout()
        {
            // The flyout's height is 0 until measured, so SetupInitialTranslations may run over
            // several passes before padding adjustments begin.
            if (!_isViewInitialized)
            {
                SetupInitialTranslations();
                return;
            }

            AdjustMapPadding();
        }

        /// <inheritdoc cref="ViewModelBindingControllerBase{T}.Bind" />
        public override void Bind(BindingSet<LocationMapViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_locationsImageButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.LocationCommand);

            // StatusText drives both the label's visibility, through VisibleGoneValueConverter,
            // and its text.
            bindingSet.Bind(_loadingTextView)
                .For(v => v.VisibilityBinding())
                .To(vm => vm.StatusText)
                .WithConversion<VisibleGoneValueConverter>();

            bindingSet.Bind(_loadingTextView)
                .For(v => v.TextBinding())
                .To(vm => vm.StatusText);

            bindingSet.Bind(_storeDetailsView)
                .For(v => v.ClickBinding())
                .To(vm => vm.StoreDetailsCommand);

            bindingSet.Bind(_storeSelectButton)
                .For(v => v.ClickBinding())
                .To(vm => vm.SelectLocationCommand);

            // The short info card rebinds to whichever location the view model holds as selected.
            bindingSet.Bind(MapLocationInfoViewHolder)
                .For(v => v.SetViewModelBinding<LocationInfoViewModel>())
                .To(vm => vm.SelectedLocationInfo);
        }

        /// <summary>
        /// Sets up the main Map if it has not already been initialized.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            // The child map fragment and the async map request are set up only once per retained
            // instance.
            if (_mapFragment == null)
            {
                InitMapFragment();
                _mapFragment?.GetMapAsync(this);
            }

            // Does nothing until OnMapReady has stored the map and built the cluster manager;
            // InitializeClusterManager calls it again at that point.
            SetupMapListeners();
        }

        /// <summary>
        /// Initializes the map fragment
        /// </summary>
        private void InitMapFragment()
        {
            // After a restore, the child fragment manager may already hold the map fragment, so it
            // is looked up before a new one is created.
            _mapFragment = ChildFragmentManager.FindFragmentById(Resource.Id.location_map_frame_layout) as SupportMapFragment;
            if (_mapFragment == null)
            {
                // Built-in zoom controls are off; zooming goes through gestures and the layout's
                // own buttons, handled in OnZoomButtonClick.
                GoogleMapOptions options = new GoogleMapOptions()
                    .InvokeMapType(GoogleMap.MapTypeNormal)
                    .InvokeZoomControlsEnabled(false)
                    .InvokeMapToolbarEnabled(true)
                    .InvokeZoomGesturesEnabled(true)
                    .InvokeRotateGesturesEnabled(true);

                FragmentTransaction fragmentTransaction = ChildFragmentManager.BeginTransaction();

                _mapFragment = SupportMapFragment.NewInstance(options);
                _mapFragment.RetainInstance = true;

                fragmentTransaction.Add(Resource.Id.location_map_frame_layout, _mapFragment);
                fragmentTransaction.Commit();
            }
        }

        private void SetupMapListeners()
        {
            if (_clusterManager != null && _map != null)
            {
                _clusterManager.SetOnClusterClickListener(this);
                _clusterManager.SetOnClusterItemClickListener(this);

                _map.SetOnCameraIdleListener(this);
                // Marker taps go to the cluster manager, which reports them back through
                // OnClusterClick or OnClusterItemClick, registered just above.
                _map.SetOnMarkerClickListener(_clusterManager);
                _map.SetOnMapClickListener(this);
            }
        }

        /// <inheritdoc cref="IOnMapReadyCallback.OnMapReady" />
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            try
            {
                // The flyout starts hidden, so the first padding pass uses the search button's
                // height or zero instead of the flyout's height.
                _isHiddenStoreInfoFlyout = true;
                AdjustMapPadding();
                _map.UiSettings.MyLocationButtonEnabled = false;
                // The my-location layer follows the view model's monitoring state;
                // LocationPermissionsChangedHandler keeps it in step later.
                _map.MyLocationEnabled = ViewModel.IsMonitoring;

                CameraUpdate mapPosition;

                // A position requested before the map existed takes priority over the fixed
                // fallback view at zoom 5.2. It is cleared so it applies only once.
                if (_positionToDisplay != null)
                {
                    mapPosition = CameraUpdateFactory.NewLatLngZoom(_positionToDisplay.Center.ToGoogleCoordinates(), _positionToDisplay.ZoomLevel);
                    _positionToDisplay = null;
                }
                else
                {
                    mapPosition = CameraUpdateFactory.NewLatLngZoom(new LatLng(32.7079, -96.9209), 5.2f);
                }

                _map.MoveCamera(mapPosition);
            }
            catch (Exception)
            {
                // Sometimes Resume method can be called concurrently with other methods.
                // Do nothing, only current user location will be disabled then.
            }

            // Runs after the try block, so clustering is set up even when the camera or location
            // settings threw.
            InitializeClusterManager();
        }

        private void InitializeClusterManager()
        {
            if (_map == null)
            {
                return;
            }

            // The distance-based algorithm and the custom renderer replace the manager's defaults
            // before any items are added.
            _clusterManager = new ClusterManager(Activity, _map);
            _clusterManager.Algorithm = new NonHierarchicalDistanceBasedAlgorithm();
            _clusterManager.Renderer = new LocationMapClusterRenderer(Activity, _map, _clusterManager);

            SetupMapListeners();
        }

        private void LoadedStoresInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Changes that arrive before the map and cluster manager exist are dropped, not
            // queued.
            if (_map == null || _clusterManager == null)
            {
                return;
            }

            // Only Add and Reset change markers; Remove, Replace and Move leave the map as it is.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var newItems = e.NewItems.OfType<Location>().ToList();
                AddMarkers(newItems);
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ResetMarkers();
            }
        }

        private void AddMarkers(IEnumerable<Location> newItems)
        {
            LocationMapClusterItem[] clusterItems = newItems.Select(LocationMapClusterItem.Create).ToArray();
            _clusterManager.AddItems(clusterItems);
            // Re-clustering after the add is what makes the new items show up as markers or
            // clusters.
            _clusterManager.Cluster();
        }

        private void ResetMarkers()
        {
            // Clears every item; markers come back only through later Add notifications.
            _clusterManager.ClearItems();
        }

        #region MainMapEvents

        /// <inheritdoc cref="GoogleMap.IOnMapClickListener.OnMapClick" />
        public void OnMapClick(LatLng point)
        {
            // A tap on empty map runs the store info command with no id, unlike a marker tap,
            // which passes the location's external id.
            ViewModel.StoreInfoCommand.Execute(null);
        }

        /// <summary>
        /// Callback method to be invoked when a cluster is clicked.
        /// </summary>
        /// <param name="cluster"><see cref="ICluster"/> that was clicked.</param>
        /// <returns>True if the listener has consumed the event, false otherwise.</returns>
        public bool OnClusterClick(ICluster cluster)
        {
            try
            {
                // Zooms one step closer, centred on the cluster, for example from 10 to 11.2.
                // Returning true stops the map's default marker handling.
                var zoom = _map.CameraPosition.Zoom + ZoomIncrement;

                var update = CameraUpdateFactory.NewLatLngZoom(cluster.Position, zoom);
                _map.AnimateCamera(update);
            }
            catch (Exception ex)
            {
                // Sometimes OnMakerClick method can be called concurrently with other methods.
                // Do nothing, just in case something goes wrong.
            }

            return true;
        }

        /// <summary>
        /// Callback method to be invoked when a cluster item is clicked.
        /// </summary>
        /// <param name="marker"><see cref="Java.Lang.Object"/> that represents <see cref="ClusterItem"/> that was clicked.</param>
        /// <returns>True if the listener has consumed the event (i.e. you do not want the default behavior to occur).</returns>
        public bool OnClusterItemClick(Java.Lang.Object marker)
        {
            // Stays false for non-location objects and for items with no external id, so only a
            // successful selection consumes the tap.
            var result = false;
            if (marker is LocationMapClusterItem item)
            {
                if (!string.IsNullOrEmpty(item.ExternalId))
                {
                    ViewModel.StoreInfoCommand.Execute(item.ExternalId);

                    // SelectedLocationInfo is read right after the command runs, so the tracked
                    // description is whatever that property holds once the command returns.
                    Analytics.Current.TrackLocationPin(ViewModel.SelectedLocationInfo.LocationDescription);

                    result =  true;
                }
                else
                {
                    _logger.LogError("Cannot display location details due to the {@Location} external id is null.", item);
                }

                // The camera centres on the tapped item even when its external id was missing.
                try
                {
                    var update = CameraUpdateFactory.NewLatLng(item.Position);
                    _map.AnimateCamera(update);
                }
                catch (Exception ex)
                {
                    // Sometimes OnMakerClick method can be called concurrently with other methods.
                    // Do nothing, just in case something goes wrong.
                }
            }

            return result;
        }

        /// <summary>
        /// Callback method to be invoked when the camera stops moving.
        /// </summary>
        public void OnCameraIdle()
        {
            // Camera-driven idles never force a load; only the search-in-area button passes true.
            OnCameraIdle(false);
        }

        /// <summary>
        /// Called when a user click on a zoom in/out button
        /// </summary>
        private void OnZoomButtonClick(object sender, EventArgs e)
        {
            if (_map != null)
            {
                try
                {
                    var currentPosition = _map.CameraPosition;
                    var zoom = currentPosition.Zoom;

                    if (sender == _zoomInImageButton)
                    {
                        zoom += ZoomIncrement;
                        Analytics.Current.TrackLocationZoomIn();
                    }
                    else if (sender == _zoomOutImageButton)
                    {
                        zoom -= ZoomIncrement;
                        Analytics.Current.TrackLocationZoomOut();
                    }

                    // Keeps the current centre and animates over 200 ms, for example from zoom 8
                    // to 9.2 on zoom in, or to 6.8 on zoom out.
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(currentPosition.Target, zoom), ZoomAnimationDurationMilliseconds, null);
                }
                catch (Exception ex)
                {
                    // Sometimes OnMakerClick method can be called concurrently with other methods.
                    // Do nothing, just in case something goes wrong.
                }
            }
        }
        #endregion

        /// <summary>
        /// Called when the camera stops moving.
        /// </summary>
        /// <param name="forceLoad">Indicates whether stores load should be forced.</param>
        private void OnCameraIdle(bool forceLoad)
        {
            // Zoom levels below 5 count as too far out to load automatically.
            const float autoloadZoomLevel = 5f;

            // Forwards the idle event so clusters are recomputed for the new camera before bounds
            // are checked.
            _clusterManager.OnCameraIdle();

            var currentBounds = ViewModel.CurrentBounds.ToGoogleBounds();
            var newBounds = _map.Projection.VisibleRegion.LatLngBounds;
            var zoomLevel = _map.CameraPosition.Zoom;

            // With no known bounds and an unforced zoom of 4, the button shows and nothing loads.
            // At zoom 6, or zoom 4 when forced, the button hides and the visible bounds go to the
            // view model. Inside the known bounds, the button hides and nothing loads.
            var isInAreaKnownBounds = currentBounds != null && newBounds.IsInsideOf(currentBounds);
            var isBelowAutoloadZoomLevel = zoomLevel < autoloadZoomLevel && !forceLoad;
            var hasCachedBounds = isInAreaKnownBounds || !isBelowAutoloadZoomLevel;

            // Show "search in area" button if screen bounds are bigger than stored
            _searchInAreaButton.Visibility = hasCachedBounds ? ViewStates.Gone : ViewStates.Visible;

            if (isInAreaKnownBounds || isBelowAutoloadZoomLevel)
            {
                return;
            }

            ViewModel.SetCurrentMapBounds(newBounds.ToBounds());
        }

        /// <summary>
        /// Called when location availability changes
        /// </summary>
        private void LocationPermissionsChangedHandler(object sender, EventArgs e)
        {
            // Before the map exists there is nothing to update; OnMapReady reads IsMonitoring
            // itself.
            if (_map != null)
            {
                try
                {
                    _map.MyLocationEnabled = ViewModel.IsMonitoring;
                } 
                catch (Exception ex){
                    // Sometimes OnMakerClick method can be called concurrently with other methods.
                    // Do nothing, just in case something goes wrong.
                }
            }
        }

        /// <summary>
        /// Called if map position should be changed
        /// </summary>
        private void DisplayMapPositionHandler(object sender, InteractionRequestedEventArgs<LocationMapPosition> e)
        {
            DisplayPosition(e.Request);
        }

        /// <summary>
        /// Displays a map position
        /// </summary>
        private void DisplayPosition(LocationMapPosition mapPosition)
        {
            // Without a map, the request is stored for OnMapReady; with a map, a null request is
            // ignored.
            if (_map != null)
            {
                try
                {
                    if (mapPosition != null)
                    {
                        _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(mapPosition.Center.ToGoogleCoordinates(), mapPosition.ZoomLevel));
                    }
                }
                catch (Exception ex)
                {
                    // Sometimes OnMakerClick method can be called concurrently with other methods.
                    // Do nothing, just in case something goes wrong.
                }
            }
            else
            {
                _positionToDisplay = mapPosition;
            }
        }

        private void SearchInAreaButton_Click(object sender, EventArgs e)
        {
            // Without a map there is no visible region to read.
            if (_map == null)
            {
                return;
            }

            // Forcing skips the zoom threshold, so the visible area goes to the view model unless
            // it already lies within the known bounds.
            OnCameraIdle(forceLoad: true);
            Analytics.Current.TrackLocationSearchArea();
        }

        private void StoreShortInfoRequestedHandler(object sender, EventArgs? e)
        {
            // A selected location slides the flyout in and no selection slides it out; each
            // direction animates only from the opposite state.
            if (ViewModel.SelectedLocationInfo is { } item)
            {
                _storeDetailsView.Visibility = ViewStates.Visible;
                // Invisible rather than Gone keeps the button's space in the layout when online
                // ordering is unsupported.
                _storeSelectButton.Visibility = item.SupportOnlineOrdering ? ViewStates.Visible : ViewStates.Invisible;

                if (_isHiddenStoreInfoFlyout)
                {
                    // The details card, select button and search button move together back to
                    // their laid-out positions over 250 ms; the hidden flag flips only when the
                    // animation ends.
                    var detailsAnimator = ObjectAnimator.OfFloat(_storeDetailsView, "TranslationY", 0f);
                    var selectButtonAnimator = ObjectAnimator.OfFloat(_storeSelectButton, "TranslationY", 0f);
                    var searchButtonAnimator = ObjectAnimator.OfFloat(_searchInAreaButton, "TranslationY", 0f);

                    var animationSet = new AnimatorSet();
                    animationSet.PlayTogether(detailsAnimator, selectButtonAnimator, searchButtonAnimator);
                    animationSet.SetDuration(FlyoutAnimationDurationMilliseconds);
                    animationSet.AnimationEndWeakSubscribe(FlyoutShownEventHandler);
                    animationSet.Start();
                }
            }
            else if (!_isHiddenStoreInfoFlyout)
            {
                // Sliding down by the card's own height moves all three views by the same distance
                // that SetupInitialTranslations uses.
                var height = _storeDetailsView.Height;
                var detailsAnimator = ObjectAnimator.OfFloat(_storeDetailsView, "TranslationY", height);
                var selectButtonAnimator = ObjectAnimator.OfFloat(_storeSelectButton, "TranslationY", height);
                var searchButtonAnimator = ObjectAnimator.OfFloat(_searchInAreaButton, "TranslationY", height);

                var animationSet = new AnimatorSet();
                animationSet.PlayTogether(detailsAnimator, selectButtonAnimator, searchButtonAnimator);
                animationSet.SetDuration(FlyoutAnimationDurationMilliseconds);
                animationSet.AnimationEndWeakSubscribe(FlyoutHiddenEventHandler);
                animationSet.Start();
            }
        }

        private void FlyoutShownEventHandler(object sender, EventArgs? e)
        {
            // With the flag cleared, AdjustMapPadding sets the padding to the flyout container's
            // height.
            _isHiddenStoreInfoFlyout = false;
            AdjustMapPadding();
        }

        private void FlyoutHiddenEventHandler(object sender, EventArgs? e)
        {
            // The views are hidden only after sliding out, so they stay visible during the
            // animation.
            _storeDetailsView.Visibility = ViewStates.Invisible;
            _storeSelectButton.Visibility = ViewStates.Invisible;
            _isHiddenStoreInfoFlyout = true;
            AdjustMapPadding();
        }

        private void SetupInitialTranslations()
        {
            // Height is 0 before the first measure, so the offsets and the initialized flag wait
            // for a pass where it is known.
            var height = _storeDetailsView.Height;
            if (height != 0)
            {
                _storeDetailsView.TranslationY = height;
                _storeSelectButton.TranslationY = height;
                _searchInAreaButton.TranslationY = height;
                _isViewInitialized = true;
            }
        }

        private void AdjustMapPadding()
        {
            if (_map != null)
            {
                try
                {
                    // With the flyout shown and a container height of 300, the padding is 300.
                    // With the flyout hidden and a visible 48-pixel search button, it is 68.
                    // Otherwise it is 0.
                    var bottomPadding = 0;
                    if (!_isHiddenStoreInfoFlyout)
                    {
                        bottomPadding = _storeShortInfoViewGroup.Height;
                    }
                    else if (_searchInAreaButton.Visibility == ViewStates.Visible)
                    {
                        bottomPadding = _searchInAreaButton.Height + MapPadding;
                    }

                    _map.SetPadding(0, 0, 0, bottomPadding);
                }
                catch (Exception ex)
                {
                    // Sometimes Resume method can be called concurrently with other methods.
                    // Do nothing, corner values will just be incorrect then.
                }
            }
        }
    }
}
