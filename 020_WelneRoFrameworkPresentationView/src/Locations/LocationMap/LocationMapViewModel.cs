/*
 * Drives the location map screen: it follows the device position through the geolocation service,
 * loads locations for whatever map area the view reports, and tracks the store the user picks. The
 * view reports bounds through SetCurrentMapBounds, which starts a background load into
 * LoadedLocations. A newer load cancels an older one, and a one-slot semaphore keeps loads from
 * overlapping. Position and permission callbacks arrive through OnLocationChanged and
 * OnLocationPermissionChanged and may trigger a reload that clears the list. The view is driven
 * through interactions, and navigation and selection go through the mediator; InitializeAsync
 * starts this flow and Clear stops monitoring and the subscription.
 */
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationMap
{
    public class LocationMapViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILocationAwareHandler
    {
        private readonly ILocationService _locationService;

        private readonly ILocationsMediator _locationsMediator;
        private readonly IGeolocationService _geolocationService;

        private readonly ILogger _logger;

        /// <summary>
        /// Used to skip fetched locations already present in LoadedLocations, so repeated loads
        /// over overlapping bounds only append new entries.
        /// </summary>
        private IEqualityComparer<Location> _locationInfoComparer = new LocationInfoEqualityComparer();
        /// <summary>
        /// Initial count of one: at most one load runs between WaitAsync and Release at a time.
        /// </summary>
        private SemaphoreSlim _locationUpdateSemaphore = new SemaphoreSlim(1);
        /// <summary>
        /// Source of the newest load; each new load swaps itself in here and cancels the one it
        /// replaces.
        /// </summary>
        private CancellationTokenSource _locationUpdateCancellationTokenSource;

        private bool _isMonitoring;
        /// <summary>
        /// Set by InitializeAsync so that the first position update centers the map once; it is
        /// cleared after that.
        /// </summary>
        private bool _shouldZoomToLocation;
        /// <summary>
        /// Set when the permission state and the monitoring flag diverge; a later position or
        /// permission callback consumes it by reloading the current bounds with the list cleared.
        /// </summary>
        private bool _shouldResetLocations;
        private bool _isLoadingStores;
        private bool _isBusy;
        private string _statusText;
        private LocationInfoViewModel _selectedLocationInfo;
        private Location _selectedLocation;
        private Point _location;
        private Bounds _currentBounds;
        private ObservableCollection<Location> _loadedLocations = new ObservableCollection<Location>();

        /// <summary>
        /// Registers with the mediator and subscribes as the geolocation handler right away; Clear
        /// is the counterpart that stops monitoring and unsubscribes.
        /// </summary>
        public LocationMapViewModel(
            ILocationService locationService,
            ILocationsMediator mapMediator,
            IGeolocationService geolocationService,
            ILoggerFactory loggerFactory)
        {
            _locationService = locationService;
            _logger = loggerFactory.CreateLogger<LocationMapViewModel>();

            _locationsMediator = mapMediator;
            _locationsMediator.SetLocationMapViewModel(this);

            _geolocationService = geolocationService;
            _geolocationService.SubscribeLocationHandler(this);
        }
        
        public Interaction StoreInfoInteraction { get; } = new Interaction();

        public Interaction LocationAvailabilityInteraction { get; } = new Interaction();

        public Interaction<LocationMapPosition> DisplayPlaceInteraction { get; } = new Interaction<LocationMapPosition>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command LocationCommand => CommandProvider.GetForAsync(LocationActionAsync);

        public Command LocationsModeCommand => CommandProvider.Get(LocationsScreenAction);

        public Command<string> StoreInfoCommand => CommandProvider.Get<string>(StoreInfoAction);

        public Command StoreDetailsCommand => CommandProvider.Get(StoreDetailsAction);

        public Command SelectLocationCommand => CommandProvider.GetForAsync(SelectLocationAsync);

        public bool IsMonitoring
        {
            get
            {
                return _isMonitoring;
            }

            private set
            {
                // Only a real change updates the flag and raises LocationAvailabilityInteraction,
                // so the view is not prompted again for the same state.
                if (_isMonitoring != value)
                {
                    _isMonitoring = value;
                    RaisePropertyChanged(nameof(IsMonitoring));
                    LocationAvailabilityInteraction.RaiseRequested();
                }
            }
        }

        public bool IsLoadingStores
        {
            get { return _isLoadingStores; }
            private set
            {
                if (_isLoadingStores == value)
                {
                    return;
                }

                _isLoadingStores = value;
                RaisePropertyChanged(nameof(IsLoadingStores));
            }
        }

        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public ObservableCollection<Location> LoadedLocations
        {
            get
            {
                return _loadedLocations;
            }

            private set
            {
                if (Equals(LoadedLocations, value))
                {
                    return;
                }

                _loadedLocations = value;
                // StoreInfoAction searches this collection, so the command is announced again
                // whenever the collection is replaced.
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(LoadedLocations));
            }
        }

        public string StatusText
        {
            get { return _statusText; }
            private set
            {
                if (string.Equals(_statusText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _statusText = value;
                RaisePropertyChanged(nameof(StatusText));
            }
        }

        public LocationInfoViewModel SelectedLocationInfo
        {
            get
            {
                return _selectedLocationInfo;
            }

            private set
            {
                if (Equals(_selectedLocationInfo, value))
                {
                    return;
                }

                _selectedLocationInfo = value;
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(StoreDetailsCommand));
                RaisePropertyChanged(nameof(SelectedLocationInfo));
            }
        }

        private Location SelectedLocation
        {
            get
            {
                return _selectedLocation;
            }

            set
            {
                if (Equals(_selectedLocation, value))
                {
                    return;
                }

                _selectedLocation = value;
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(StoreDetailsCommand));
                RaisePropertyChanged(nameof(SelectedLocation));
            }
        }

        public Point Location
        {
            get
            {
                return _location;
            }

            private set
            {
                if (Equals(_location, value))
                {
                    return;
                }

                _location = value;
                RaisePropertyChanged(nameof(Location));
            }
        }

        public Bounds CurrentBounds
        {
            get
            {
                return _currentBounds;
            }

            private set
            {
                if (Equals(_currentBounds, value))
                {
                    return;
                }

                _currentBounds = value;
                RaisePropertyChanged(nameof(CurrentBounds));
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Set before any position arrives, so that the first UpdateLocation(Point) call
            // centers the map.
            _shouldZoomToLocation = true;

            var isPermissionTracking = _geolocationService.AreLocationTrackingPermissionsGranted();
            var isMonitoring = _geolocationService.IsMonitoring;
            // With permission but no monitoring, monitoring is started and no position is applied
            // here; otherwise UpdateLocation applies the current position, which does nothing
            // unless monitoring is already on.
            if (isPermissionTracking && !isMonitoring)
            {
                _geolocationService.StartLocationMonitoring();
            }
            else
            {
                UpdateLocation();
            }
        }

        private void LocationsScreenAction()
        {
            _locationsMediator.ShowLocationListScreen();
        }

        private async Task LocationActionAsync()
        {
            // Resolution is tried only when not monitoring; DisplayCurrentLocation still does
            // nothing if monitoring stays off, while the analytics event is tracked either way.
            if(!_geolocationService.IsMonitoring)
            {
                await _geolocationService.TryResolveLocationIssuesIfNeededAsync();
            }
            DisplayCurrentLocation();
            Application.Analytics.Analytics.Current.TrackLocationDetect();
        }

        /// <summary>
        /// Raises the camera request only while monitoring, using the last stored Location.
        /// </summary>
        private void DisplayCurrentLocation()
        {
            if (_geolocationService.IsMonitoring)
            {
                DisplayPlaceInteraction.RaiseRequested(new LocationMapPosition(Location, zoomLevel: 11.33f));
            }
        }

        private void StoreInfoAction(string externalId)
        {
            // Records whether the selection actually changes, which gates the interaction below.
            var storeInfoIsChanged = false;

            if (externalId == null)
            {
                // Clearing counts as a change only if something was selected; for example, two
                // clears in a row raise the interaction once.
                storeInfoIsChanged = SelectedLocationInfo != null;
                SelectedLocationInfo = null;
                SelectedLocation = null;
            }
            else
            {
                // Computed before SelectedLocation is replaced, by comparing the old selection's
                // id with the requested one; tapping the store that is already selected gives
                // false.
                storeInfoIsChanged = SelectedLocation?.LocationInfo?.ExternalId != externalId;
                SelectedLocation = LoadedLocations.FirstOrDefault(location => location?.LocationInfo?.ExternalId == externalId);
                // The info model is rebuilt from the found location; when no loaded location has
                // the id, both selection properties end up null.
                SelectedLocationInfo = SelectedLocation != null ? LocationInfoViewModel.Create(SelectedLocation) : null;
            }

            // Android calls callback on bottom sheet binding change which may result in infinit loop so show call it only when selected Store Info is changing.
            if (storeInfoIsChanged)
            {
                StoreInfoInteraction.RaiseRequested();
            }
        }

        private void StoreDetailsAction()
        {
            // SelectedLocationInfo and SelectedLocation are assigned together in StoreInfoAction,
            // so this guard also covers the location passed to the mediator.
            if (SelectedLocationInfo != null)
            {
                _locationsMediator.NavigateToStoreDetails(SelectedLocation);
                Application.Analytics.Analytics.Current.TrackLocationMapViewListing(SelectedLocationInfo.Name, SelectedLocationInfo.Address);
            }
        }

        private async Task SelectLocationAsync()
        {
            // The pattern match takes a local copy, so the values sent and tracked come from one
            // selection even if the property changes during the await.
            if (SelectedLocationInfo is LocationInfoViewModel selectedLocationInfo)
            {
                var props = new SelectedLocationInfo(selectedLocationInfo.Id, selectedLocationInfo.ExternalId, selectedLocationInfo.SupportOnlineOrdering,
                    selectedLocationInfo.DeliveryModes, selectedLocationInfo.IsOpen)
                {
                    LocationName = selectedLocationInfo.Name,
                    LocationAddress = selectedLocationInfo.Address,
                    LocationFullAddress = selectedLocationInfo.FullAddressText
                };

                // Analytics runs after this await, so it is skipped if the mediator call throws.
                await _locationsMediator.SelectLocationAsync(props);

                Application.Analytics.Analytics.Current.TrackLocationSelect(selectedLocationInfo.Name);
            }
        }

        /// <summary>
        /// Geolocation callback: it stores the new point and runs the shared update path, which may
        /// center the map once and run a pending reload.
        /// </summary>
        public void OnLocationChanged(Point p)
        {
            _logger.LogTrace($"Location changed: {p.Latitude},{p.Longitude}");

            Location = p;
            UpdateLocation(p);
        }

        /// <summary>
        /// Parameterless overload used at start-up; it reads the service's last position only while
        /// monitoring.
        /// </summary>
        private void UpdateLocation()
        {
            // Process only the current location
            if (_geolocationService.IsMonitoring)
            {
                var currentLocation = _geolocationService.Location;
                UpdateLocation(currentLocation);
            }
        }

        private void UpdateLocation(Point p)
        {
            Location = p;
            // Mirrors the service state on every update, which may raise
            // LocationAvailabilityInteraction through the IsMonitoring setter.
            IsMonitoring = _geolocationService.IsMonitoring;

            // Camera currently displays zeros coordinates. By default it use 0,0.
            // This is a problem of SDK but unless it is fixed we need to skip
            // first message from map about current location
            if (_shouldZoomToLocation)
            {
                _shouldZoomToLocation = false;
                DisplayCurrentLocation();
            }

            // A reload left pending by a permission change runs here once bounds are known; the
            // flag is then cleared so later position updates do not reload again.
            if (CurrentBounds != null && _shouldResetLocations)
            {
                LoadInfoInBoundsAsync(CurrentBounds, true).FireAndForget();
                _shouldResetLocations = false;
            }
        }

        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            var isPermissionGranted = _geolocationService.AreLocationTrackingPermissionsGranted();
            // Compared before IsMonitoring is refreshed on the next line, so the previous flag is
            // used. The flag stays true if a reload was already pending; otherwise it becomes true
            // when, for example, monitoring was on and permission is now revoked.
            _shouldResetLocations = IsMonitoring != isPermissionGranted || _shouldResetLocations;
            IsMonitoring = _geolocationService.IsMonitoring;

            // With permission, monitoring is started and any pending reload waits for the next
            // position update in UpdateLocation(Point).
            if (isPermissionGranted)
            {
                _geolocationService.StartLocationMonitoring();
            }

            // Without permission the reload runs immediately, with the list cleared, instead of
            // waiting for a position update.
            if (CurrentBounds != null && _shouldResetLocations && !isPermissionGranted)
            {
                LoadInfoInBoundsAsync(CurrentBounds, true).FireAndForget();
                _shouldResetLocations = false;
            }
        }

        /// <summary>
        /// Null bounds are stored but start no load; a load started here keeps the existing
        /// locations and only appends new ones.
        /// </summary>
        public void SetCurrentMapBounds(Bounds bounds)
        {
            CurrentBounds = bounds;
            if (bounds != null)
            {
                // Started without awaiting; LoadInfoInBoundsAsync catches its own exceptions and
                // logs them.
                LoadInfoInBoundsAsync(bounds, false).FireAndForget();
            }
        }

        private async Task LoadInfoInBoundsAsync(Bounds bounds, bool forceClear = false)
        {
            var currentSemaphoreSource = new CancellationTokenSource();

            // Publishes this call's source atomically and cancels the previous one, so an older
            // call that is still waiting on the semaphore or fetching stops, and the latest bounds
            // win.
            var prevSemaphoreSource = Interlocked.Exchange(ref _locationUpdateCancellationTokenSource, currentSemaphoreSource);
            prevSemaphoreSource?.Cancel();

            try
            {
                // If the wait is cancelled, the outer catch handles it and Release is not called,
                // since the slot was never taken.
                await _locationUpdateSemaphore.WaitAsync(currentSemaphoreSource.Token);
                try
                {
                    // Reloads driven by position or permission changes pass true;
                    // SetCurrentMapBounds passes false and keeps the accumulated locations.
                    if (forceClear)
                    {
                        // Clear selected store info if map is moved and list is cleared
                        StoreInfoAction(null);

                        LoadedLocations.Clear();
                    }

                    // The status is set inside the semaphore, so it reflects only the running
                    // load; the finally below resets it even after cancellation or failure.
                    UpdateStatus(true);

                    var location = _geolocationService.Location;
                    var deliveryModes = _locationsMediator.GetSupportedDeliveryModes();
                    // The same token is passed on, so a newer load can abort this request while it
                    // is in progress.
                    var locations = await _locationService.GetLocationsInBoundsAsync(bounds, deliveryModes, location, currentSemaphoreSource.Token);

                    // Example: loaded {A, B} and fetched {B, C} gives newLocations {C}, with
                    // matches judged by _locationInfoComparer.
                    var newLocations = locations?
                        .Select(LocationShortMapper.ToLocation)
                        .Except(LoadedLocations, _locationInfoComparer)
                        .ToList();

                    if (newLocations.Any())
                    {
                        LoadedLocations.AddRange(newLocations);
                    }
                }
                catch (OperationCanceledException)
                {
                    // If Task was cancelled we should suppress outside.
                    // Semaphore block will control all running tasks execution
                }
                catch (Exception exception)
                {
                    _logger.LogDebug(exception, exception.Message);
                }
                finally
                {
                    UpdateStatus(false);
                    _locationUpdateSemaphore.Release();
                }
            }
            catch (OperationCanceledException)
            {
                // If Task was cancelled we should suppress outside.
                // Semaphore block will control all running tasks execution
            }
            catch (Exception exception)
            {
                _logger.LogDebug(exception, exception.Message);
            }
            finally
            {
                // Clear data in case that the token source (the token) was disposed
                Interlocked.CompareExchange(ref _locationUpdateCancellationTokenSource, null, currentSemaphoreSource);
                // The CompareExchange above clears the shared field only while it still holds this
                // call's source, so a newer load's source is kept; this source is then disposed.
                currentSemaphoreSource?.Dispose();
            }
        }

        private void UpdateStatus(bool isLoading)
        {
            if (isLoading)
            {
                StatusText = Strings.LocationMap_Loading_Text;
            }
            else
            {
                StatusText = string.Empty;
            }
        }

        public void Clear()
        {
            _geolocationService.StopLocationMonitoring();
            _geolocationService.UnsubscribeLocationAwareHandler(this);
        }
    }
}
