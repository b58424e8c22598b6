/*
 * Shows stores on a Google map, clusters their markers, loads stores for the visible area and
 * slides a store info panel up from the bottom when a store is selected. On resume the map
 * fragment is found or created, and GetMapAsync later hands the GoogleMap to OnMapReady, which
 * builds the cluster manager and listeners. Store list changes that arrive before then are flagged
 * and replayed. Camera idle events ask the view model to load new bounds only when the visible
 * area leaves the loaded one. The panel's hidden state drives both its slide animations and the
 * map's bottom padding.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Android.Animation;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using WelneRo.ZalnoRel.Droid.Bindings;
using WelneRo.ZalnoRel.Droid.Views.Base;
using WelneRo.ZalnoRel.Droid.Views.Shared.Activity;
using WelneRo.ZalnoRel.Droid.Views.Shared.Controls;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using FlexiMvvm;
using FlexiMvvm.Bindings;
using FlexiMvvm.ValueConverters;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Views;
using AndroidX.Core.Content;
using AndroidGoogleMapFragment = Android.Gms.Maps.SupportMapFragment;
using AndroidResource = Android.Resource;

namespace WelneRo.ZalnoRel.Droid.Views.Map.MapScreen
{
    /// <summary>
    /// Registers itself as the listener for its own map, cluster, marker and layout callbacks, so
    /// each event lands in a method below.
    /// </summary>
    public class MapFragment : BindableFragmentBase<MapViewModel, MapViewModelParameters>,
        IOnMapReadyCallback,
        GoogleMap.IOnCameraIdleListener,
        GoogleMap.IOnMapClickListener,
        Com.Google.Maps.Android.Clustering.ClusterManager.IOnClusterClickListener,
        Com.Google.Maps.Android.Clustering.ClusterManager.IOnClusterItemClickListener, ViewTreeObserver.IOnGlobalLayoutListener
    {
        /// <summary>
        /// Added to the current zoom on a cluster tap, so zoom 10 becomes 11.2, centered on the
        /// cluster.
        /// </summary>
        private const float ZoomIncrement = 1.2f;
        /// <summary>
        /// Below this zoom the camera idle handler does not load stores by itself, and the
        /// search-in-area button is shown instead.
        /// </summary>
        private const float AutoloadZoomLevel = 5.0f;
        /// <summary>
        /// Zoom used when centering on the user; a camera already centered there at this zoom or
        /// closer is left alone.
        /// </summary>
        private const float LocationZoomLevel = 14.0f;
        private const int FlyoutAnimationDurationMilliseconds = 250;
        private View _view;
        private LoadingLayoutView _loadingView;
        private AndroidGoogleMapFragment _mapFragment;
        private Com.Google.Maps.Android.Clustering.ClusterManager _clusterManager;
        private GoogleMap _map;
        private ImageButton _backImageButton;
        private ImageButton _changeModeImageButton;
        private ImageButton _locationButton;
        private TextView _loadingTextView;
        private Button _searchInAreaButton;
        private LinearLayout _storeShortInfoLinearLayout;
        private StoreDetailsView _storeDetailsView;
        private Button _storeSelectButton;
        /// <summary>
        /// Mirror of the items last given to the cluster manager; it is created in SetupClustering,
        /// so null also means clustering is not ready.
        /// </summary>
        private System.Collections.Generic.List<MapClusterItem> _clusterItems;
        /// <summary>
        /// Set when a store list change arrives before the map and clustering exist; OnMapReady
        /// calls UpdateMarkers again when it is true.
        /// </summary>
        private bool _shouldUpdateMarkers;
        /// <summary>
        /// Set when a location zoom is requested before the map exists; OnMapReady uses it only if
        /// location monitoring is on.
        /// </summary>
        private bool _shouldCenterLocationWhenMapIsReady;
        /// <summary>
        /// False until the first global layout pass, which only sets the panels' starting offsets.
        /// </summary>
        private bool _isViewInitialized;
        /// <summary>
        /// True while the store panel is hidden; it selects the bottom map padding and whether the
        /// show or the hide animation runs.
        /// </summary>
        private bool _isHiddenStoreInfoFlyout;
        /// <summary>
        /// The back button height, used as top map padding so map content sits below that button.
        /// </summary>
        private int _mapTopPadding;

        public static MapFragment NewInstance()
        {
            MapFragment fragment = new MapFragment();
            // Keeps this fragment instance and its fields across configuration changes, which the
            // early return in OnCreateView depends on.
            fragment.RetainInstance = true;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // For a retained instance being recreated, returns the view already built, so
            // inflation and the subscriptions below are not repeated.
            if (savedInstanceState != null && RetainInstance && _view != null)
            {
                return _view;
            }

            _view = inflater.Inflate(Resource.Layout.fragment_map, container, false);
            
            FrameLayout loadingContainer = _view.FindViewById<FrameLayout>(Resource.Id.flLoadingContainer);
            _loadingView = new LoadingLayoutView(loadingContainer);
            
            _backImageButton = _view.FindViewById<ImageButton>(Resource.Id.imgbBack);
            _changeModeImageButton = _view.FindViewById<ImageButton>(Resource.Id.imgbChangeMode);
            _locationButton = _view.FindViewById<ImageButton>(Resource.Id.imgbLocation);

            _loadingTextView = _view.FindViewById<TextView>(Resource.Id.tvLoading);
            _searchInAreaButton = _view.FindViewById<Button>(Resource.Id.btnSearchInArea);
            _storeShortInfoLinearLayout = _view.FindViewById<LinearLayout>(Resource.Id.llStoreShortInfo);
            _storeDetailsView = _view.FindViewById<StoreDetailsView>(Resource.Id.llStoreDetails);
            _storeSelectButton = _view.FindViewById<Button>(Resource.Id.btnOrderAtTargetStore);
            
            // Store list changes refresh the markers, and the three interactions drive location
            // zoom, the my-location layer and the store panel.
            ViewModel.LoadedStoresInfo.CollectionChangedWeakSubscribe(LoadedStoresInfo_CollectionChanged);
            ViewModel.ShowCurrentLocationInteraction.RequestedWeakSubscribe(LocationZoomHandler);
            ViewModel.LocationAvailabilityInteraction.RequestedWeakSubscribe(LocationPermissionsChangedHandler);
            ViewModel.StoreInfoInteraction.RequestedWeakSubscribe(StoreShortInfoRequestedHandler);
            _searchInAreaButton.ClickWeakSubscribe(SearchInAreaButton_Click);
            // Each layout pass of the panel calls OnGlobalLayout, so a change in panel height
            // updates the map padding; the first pass sets the starting offsets.
            _storeShortInfoLinearLayout.ViewTreeObserver.AddOnGlobalLayoutListener((ViewTreeObserver.IOnGlobalLayoutListener)this);
            return _view;
        }

        /// <summary>
        /// The loading text is visible while stores load and gone otherwise, and the toolbar home
        /// item runs the same back command as the back button.
        /// </summary>
        public override void Bind(BindingSet<MapViewModel> bindingSet)
        {
            base.Bind(bindingSet);

            bindingSet.Bind(_loadingView).For(v => v.IsLoadingBinding()).To(vm => vm.ActivityIndicatorViewModel.IsLoading);
            bindingSet.Bind(_backImageButton).For(v => v.ClickBinding()).To(vm => vm.NavigateBackCommand);
            bindingSet.Bind(_changeModeImageButton).For(v => v.ClickBinding()).To(vm => vm.LocationsModeCommand);
            bindingSet.Bind(_locationButton).For(v => v.ClickBinding()).To(vm => vm.LocationCommand);
            bindingSet.Bind(_loadingTextView).For(v => v.VisibilityBinding()).To(vm => vm.IsLoadingStores).WithConversion<VisibleGoneValueConverter>();
            bindingSet.Bind(_storeSelectButton).For(v => v.ClickBinding()).To(vm => vm.SelectStoreCommand);
            bindingSet.Bind(_storeDetailsView.FavoriteImageButton).For(v => v.ClickBinding()).To(vm => vm.ToggleFavouriteStoreCommand);
            bindingSet.Bind(_storeDetailsView).For(v => v.ClickBinding()).To(vm => vm.StoreDetailsCommand);
            bindingSet.Bind(this).For(v => v.OnOptionsItemSelectedBinding(Android.Resource.Id.Home)).To(vm => vm.NavigateBackCommand);
        }

        private void LoadedStoresInfo_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            UpdateMarkers();
        }

        private void LocationZoomHandler(object sender, EventArgs e)
        {
            ZoomToCurrentLocation();
        }

        /// <summary>
        /// Before the map exists, this only records the request for OnMapReady; afterwards it
        /// animates to the user's location at LocationZoomLevel unless the map is already there.
        /// </summary>
        private void ZoomToCurrentLocation()
        {
            if (_map != null)
            {
                try
                {
                    var bounds = _map.Projection.VisibleRegion.LatLngBounds.ToBounds();
                    // For example, zoom 15 with the visible center about at the user's location
                    // causes no move, while zoom 12 at the same center zooms in.
                    if (bounds.Center.ApproximatelyEqualTo(ViewModel.Location) && _map.CameraPosition.Zoom >= LocationZoomLevel)
                    {
                        // Location is close enough, don't adjust map, could be annoying. Account for some decimal differences
                        return;
                    }

                    // Moves only while location is both monitored and enabled; otherwise the call
                    // ends without moving the camera.
                    if (ViewModel.IsMonitoring && ViewModel.IsLocationEnabled)
                    {
                        _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(ViewModel.Location.ToGoogleCoordinates(), LocationZoomLevel));
                    }
                }
                catch (Exception)
                {
                    // Don't crash if Maps dies (probably missing Google Maps api key)
                }
            }
            else
            {
                _shouldCenterLocationWhenMapIsReady = true;
            }
        }

        /// <summary>
        /// Turns the map's my-location layer on or off to match monitoring, then tries to center on
        /// the user; before the map exists it does nothing.
        /// </summary>
        private void LocationPermissionsChangedHandler(object sender, EventArgs e)
        {
            if (_map != null)
            {
                try
                {
                    _map.MyLocationEnabled = ViewModel.IsMonitoring;
                }
                catch (Exception)
                {
                    // Don't crash if Maps dies (probably missing Google Maps api key)
                }

                ZoomToCurrentLocation();
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            // Runs on every resume, before the map setup below, passing false to the view model.
            ViewModel.OnLocationPermissionChanged(false);

            // Map setup runs here rather than in OnCreateView, and listeners are set again on each
            // resume once the map and the cluster manager exist.
            SetupMapIfNeeded();
        }

        /// <summary>
        /// The first pass only sets offsets, because view heights are known only after layout.
        /// Later passes, and the calls from the animation end handlers, set a bottom map inset
        /// equal to the panel height while the panel is shown.
        /// </summary>
        public void OnGlobalLayout()
        {
            if (!_isViewInitialized)
            {
                SetupInitialTranslations();
                _isViewInitialized = true;
                return;
            }

            if (_map != null)
            {
                try
                {
                    if (_isHiddenStoreInfoFlyout)
                    {
                        _map.SetPadding(0, _mapTopPadding, 0, 0);
                    }
                    else
                    {
                        // For example, a 300 px panel and a 120 px back button give top padding
                        // 120 and bottom padding 300, so the map's controls and centering stay
                        // clear of the panel.
                        int storeShortInfoLinearLayoutHeight = _storeShortInfoLinearLayout.Height;
                        _map.SetPadding(0, _mapTopPadding, 0, storeShortInfoLinearLayoutHeight);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        
        private void SetupInitialTranslations()
        {
            // The panel height is read here because it is only known after layout; the panel and
            // both buttons start pushed down by it, for example 300 px.
            int storeShortInfoLinearLayoutHeight = _storeShortInfoLinearLayout.Height;
            
            try
            {
                _mapTopPadding = _backImageButton.Height;
            }
            catch (Exception)
            {
            }

            _storeShortInfoLinearLayout.TranslationY = storeShortInfoLinearLayoutHeight;
            _storeSelectButton.TranslationY = storeShortInfoLinearLayoutHeight;
            _searchInAreaButton.TranslationY = storeShortInfoLinearLayoutHeight;
        }

        /// <summary>
        /// Rebuilds every marker from LoadedStoresInfo; if the map, the item list or the cluster
        /// manager is missing, it only sets the flag that OnMapReady checks.
        /// </summary>
        private void UpdateMarkers()
        {
            if (_map == null || _clusterItems == null || _clusterManager == null)
            {
                _shouldUpdateMarkers = true;
                return;
            }

            _shouldUpdateMarkers = false;

            // Get new items converted to renderer friendly locations
            var clusterItems = ViewModel.LoadedStoresInfo
                                        .Select(MapClusterItem.CreateFromMapMarkerInfo)
                                        .ToArray();

            // Clear all of the markers from the map, and add the refreshed data
            _clusterManager.ClearItems();
            _clusterManager.AddItems(clusterItems);
            // Runs the clustering again so the new set of items is drawn.
            _clusterManager.Cluster();
            _clusterItems.Clear();
            _clusterItems.AddRange(clusterItems);

            // Starting from a box of zero size at the first store, each other store widens it;
            // stores at (10,20) and (12,25) give southwest (10,20) and northeast (12,25), framed
            // with 20 px padding.
            if (ViewModel.ShouldFitMarkers && clusterItems.Any())
            {
                var startingPoint = clusterItems.First();
                var region = new LatLngBounds(startingPoint.Position, startingPoint.Position);
                foreach (MapClusterItem clusterItem in clusterItems.Skip(1))
                {
                    region = region.Including(clusterItem.Position);
                }
                
                try
                {
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(region, 20));
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// The map fragment is looked up or created only once, and GetMapAsync calls OnMapReady
        /// later; the listener setup that follows takes effect only once clustering exists.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            if (_mapFragment == null)
            {
                InitMapFragment();
                _mapFragment?.GetMapAsync(this);
            }

            SetupMapListeners();
        }

        private void InitMapFragment()
        {
            // Reuses any fragment already registered under the map id before creating a new one.
            _mapFragment = Activity.SupportFragmentManager.FindFragmentById(Resource.Id.map).JavaCast<AndroidGoogleMapFragment>();
            if (_mapFragment == null)
            {
                var mapTypeNormal = 1;
                var options = new GoogleMapOptions()
                    .InvokeMapType(mapTypeNormal)
                    .InvokeZoomControlsEnabled(true)
                    .InvokeMapToolbarEnabled(true)
                    .InvokeZoomGesturesEnabled(true)
                    .InvokeRotateGesturesEnabled(true);

                // The new map fragment has zoom controls, the toolbar, zoom gestures and rotate
                // gestures on; it is retained and added to the map container.
                _mapFragment = AndroidGoogleMapFragment.NewInstance(options);
                _mapFragment.RetainInstance = true;

                var fragment = _mapFragment.JavaCast<AndroidX.Fragment.App.Fragment>();
                AndroidX.Fragment.App.FragmentTransaction fragmentTransaction = Activity.SupportFragmentManager.BeginTransaction();
                fragmentTransaction.Add(Resource.Id.mapContainer, fragment);
                fragmentTransaction.Commit();
            }
        }

        /// <summary>
        /// Stores the map, applies the top padding and hides the built-in location button. It then
        /// either shows the user location, centering if a zoom was requested earlier, or moves to a
        /// fixed start view. The panel starts hidden, and clustering is created before any pending
        /// marker update.
        /// </summary>
        public void OnMapReady(GoogleMap map)
        {
            _map = map;

            try
            {
                _map.SetPadding(0, _mapTopPadding, 0, 0);
                _map.UiSettings.MyLocationButtonEnabled = false;

                if (ViewModel.IsMonitoring)
                {
                    _map.MyLocationEnabled = true;
                    if (_shouldCenterLocationWhenMapIsReady)
                    {
                        _shouldCenterLocationWhenMapIsReady = false;
                        ZoomToCurrentLocation();
                    }
                }
                else
                {
                    // The camera jumps without animation to a fixed point at zoom 5.2, which is
                    // above AutoloadZoomLevel, so a camera idle at this view does not block
                    // loading on zoom.
                    var currentUsa = CameraUpdateFactory.NewLatLngZoom(new LatLng(33.749, -84.388), 5.2f);
                    _map.MoveCamera(currentUsa);
                }
            }
            catch (Exception)
            {
            }

            // Matches SetupInitialTranslations, which pushed the panel off screen.
            _isHiddenStoreInfoFlyout = true;
            SetupClustering();

            // Replays an update that arrived before the map existed, now that clustering is set up.
            if (_shouldUpdateMarkers)
            {
                UpdateMarkers();
            }
        }

        /// <summary>
        /// Builds the cluster manager with a distance-based algorithm and the store renderer, wires
        /// the listeners, and creates _clusterItems last; UpdateMarkers needs the map, the manager
        /// and that list.
        /// </summary>
        private void SetupClustering()
        {
            if (_map == null)
            {
                return;
            }

            // Create the ClusterManager class and set the custom renderer
            _clusterManager = new Com.Google.Maps.Android.Clustering.ClusterManager(Activity, _map);
            _clusterManager.Algorithm = new Com.Google.Maps.Android.Clustering.Algo.NonHierarchicalDistanceBasedAlgorithm();
            _clusterManager.Renderer = new StoreClusterRenderer(Activity, _map, _clusterManager);

            SetupMapListeners();

            _clusterItems = new System.Collections.Generic.List<MapClusterItem>();
        }

        /// <summary>
        /// Marker taps go to the cluster manager, which passes them on to OnClusterClick or
        /// OnClusterItemClick; map taps and camera idle events come here directly.
        /// </summary>
        private void SetupMapListeners()
        {
            if (_clusterManager != null && _map != null)
            {
                _clusterManager.SetOnClusterClickListener(this);
                _clusterManager.SetOnClusterItemClickListener(this);
                _map.SetOnCameraIdleListener(this);

                _map.SetOnMarkerClickListener(_clusterManager);
                _map.SetOnMapClickListener(this);
            }
        }

        public void OnCameraIdle()
        {
            OnCameraIdle(true);
        }

        /// <summary>
        /// The map callback passes true; the search button passes false, so loading can happen
        /// below AutoloadZoomLevel.
        /// </summary>
        public void OnCameraIdle(bool ignoreZoom)
        {
            // Also have to delegate camera idle to cluster UI manager for hiding/showing the clusters
            _clusterManager.OnCameraIdle();

            var loadedBounds = ViewModel.CurrentBounds.ToGoogleBounds();
            LatLngBounds currentBounds = _map.Projection.VisibleRegion.LatLngBounds;
            var currentZoom = _map.CameraPosition.Zoom;

            // Visible only below zoom 5, for example at 4.5, where automatic loading is off.
            _searchInAreaButton.Visibility = currentZoom < AutoloadZoomLevel ? ViewStates.Visible : ViewStates.Gone;

            // For example, zooming in within the loaded box skips the load, while panning past its
            // edge at zoom 6 loads; when the call comes from the search button, only the
            // loaded-box test can skip.
            if ((loadedBounds != null && currentBounds.IsInsideOf(loadedBounds)) || (currentZoom < AutoloadZoomLevel && ignoreZoom))
            {
                // Ignore the load, since the bounds are already loaded, or zoom is too low to load automatically
                return;
            }

            // Notify of new bounds, caller should update the location for the new bounds
            ViewModel.SetCurrentMapBounds(currentBounds.ToBounds());
        }

        /// <summary>
        /// A tap on empty map runs StoreInfoCommand with null, the same command a marker tap runs
        /// with a store id.
        /// </summary>
        public void OnMapClick(LatLng point)
        {
            this.ViewModel.StoreInfoCommand.Execute(null);
        }

        public bool OnClusterClick(Com.Google.Maps.Android.Clustering.ICluster cluster)
        {
            try
            {
                var newZoom = _map.CameraPosition.Zoom + ZoomIncrement;
                _map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(cluster.Position, newZoom));
            }
            catch (Exception)
            {
                // Don't crash if Maps dies (probably missing Google Maps api key)
            }

            // Return True to prevent the InfoWindow from showing, return False to trigger the info window
            return true;
        }

        /// <summary>
        /// A MapClusterItem selects its store by ExternalId and centers the map on it, and true is
        /// returned; any other object returns false.
        /// </summary>
        public bool OnClusterItemClick(Java.Lang.Object marker)
        {
            bool isInfoWindowShown = false;
            var storeMarker = marker as MapClusterItem;
            if (storeMarker != null)
            {
                isInfoWindowShown = true;

                this.ViewModel.StoreInfoCommand.Execute(storeMarker.ExternalId);
                try
                {
                    _map.AnimateCamera(CameraUpdateFactory.NewLatLng(storeMarker.Position));
                }
                catch (Exception)
                {
                    // Don't crash if Maps dies (probably missing Google Maps api key)
                }
            }

            return isInfoWindowShown;
        }

        /// <summary>
        /// With a selected store, fills the panel, enables the select button only if the store
        /// supports online ordering, and slides the panel in only if it is hidden. With no
        /// selection, slides a shown panel down by its height. The end handlers update
        /// _isHiddenStoreInfoFlyout.
        /// </summary>
        private void StoreShortInfoRequestedHandler(object sender, EventArgs e)
        {
            if (ViewModel.SelectedStore != null)
            {
                var selectedStore = ViewModel.SelectedStore;
                _storeDetailsView.SetStoreInfo(selectedStore, ViewModel.IsGuest);

                _storeShortInfoLinearLayout.Visibility = ViewStates.Visible;
                _storeSelectButton.Visibility = ViewStates.Visible;
                _storeSelectButton.Enabled = selectedStore.SupportOnlineOrdering;
                
                if (_isHiddenStoreInfoFlyout)
                {
                    // Animates TranslationY back to 0 from the offset set by
                    // SetupInitialTranslations or by an earlier hide.
                    var storeShortInfoTranslateYAnimator = ObjectAnimator.OfFloat(_storeShortInfoLinearLayout, "TranslationY", 0);
                    var storeSelectTranslateYAnimator = ObjectAnimator.OfFloat(_storeSelectButton, "TranslationY", 0);
                    var showFlyoutAnimatorSet = new AnimatorSet();
                    showFlyoutAnimatorSet.PlayTogether(storeShortInfoTranslateYAnimator, storeSelectTranslateYAnimator);
                    showFlyoutAnimatorSet.SetDuration(FlyoutAnimationDurationMilliseconds);
                    showFlyoutAnimatorSet.AnimationEndWeakSubscribe(FlyoutShownEventHandler);
                    showFlyoutAnimatorSet.Start();
                }
            }
            else if(!_isHiddenStoreInfoFlyout)
            {
                int storeShortInfoLinearLayoutHeight = _storeShortInfoLinearLayout.Height;
                var storeShortInfoTranslateYAnimator = ObjectAnimator.OfFloat(_storeShortInfoLinearLayout, "TranslationY", storeShortInfoLinearLayoutHeight);
                var storeSelectTranslateYAnimator = ObjectAnimator.OfFloat(_storeSelectButton, "TranslationY", storeShortInfoLinearLayoutHeight);
                var hideFlyoutAnimatorSet = new AnimatorSet();
                hideFlyoutAnimatorSet.PlayTogether(storeShortInfoTranslateYAnimator, storeSelectTranslateYAnimator);
                hideFlyoutAnimatorSet.SetDuration(FlyoutAnimationDurationMilliseconds);
                hideFlyoutAnimatorSet.AnimationEndWeakSubscribe(FlyoutHiddenEventHandler);
                hideFlyoutAnimatorSet.Start();
            }
        }

        private void FlyoutShownEventHandler(object sender, EventArgs e)
        {
            // The flag changes only after the slide ends, and OnGlobalLayout is called directly so
            // the bottom padding follows the panel at once.
            _isHiddenStoreInfoFlyout = false;
            OnGlobalLayout();
        }

        private void FlyoutHiddenEventHandler(object sender, EventArgs e)
        {
            // Invisible, unlike Gone, keeps the panel's layout space, so its height stays
            // available for the next hide offset and for padding.
            _storeShortInfoLinearLayout.Visibility = ViewStates.Invisible;
            _storeSelectButton.Visibility = ViewStates.Invisible;
            _isHiddenStoreInfoFlyout = true;
            OnGlobalLayout();
        }

        /// <summary>
        /// Does nothing before the map is ready; otherwise it runs the camera idle check without
        /// the zoom limit, so stores load even below zoom 5.
        /// </summary>
        private void SearchInAreaButton_Click(object sender, EventArgs e)
        {
            if (_map == null)
            {
                return;
            }

            // Call onCameraIdle to move the map and filter if needed
            OnCameraIdle(false);
        }
    }
}
