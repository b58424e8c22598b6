/*
 * Backs a map of stores. It follows the device position through the geolocation service, loads the
 * stores inside the visible map bounds, and lets the user pick a store, open its details or mark
 * it as favourite. The constructor registers this instance as the location handler and with the
 * map mediator, so location callbacks and mediator calls arrive here. InitializeAsync then reads
 * permissions and starts monitoring. The view reports bounds through SetCurrentMapBounds, which
 * feeds LoadInfoInBoundsAsync, and leaving the screen, by going back or by returning a store,
 * unsubscribes, stops monitoring and navigates back through the mediator.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;
using Microsoft.Extensions.Logging;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    public class MapViewModel : LifecycleViewModel<MapViewModelParameters>, ILifecycleViewModelWithResult<StoreDetailsMapResult>, ILocationAwareHandler, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        private readonly ILocationService _locationService;
        private readonly IGeolocationService _geolocationService;
        private readonly IFavoriteLocationService _favouriteLocationService;
        private readonly IMapMediator _mapMediator;
        private readonly IUserService _userService;
        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly IInAppNotificationService _inAppNotificationService;
        /// <summary>
        /// Lets one bounds load run at a time. A newer load waits here with its own token, so
        /// cancelling that token also drops a load that is still queued.
        /// </summary>
        private SemaphoreSlim _locationUpdateSemaphore;
        /// <summary>
        /// Token source of the latest bounds load. Each load swaps it in atomically, and a load
        /// clears it in its finally only if no newer load has replaced it.
        /// </summary>
        private CancellationTokenSource _locationUpdateCancellationTokenSource;
        private bool _isMonitoring;
        /// <summary>
        /// Set by InitializeAsync so that the first location fix raises
        /// ShowCurrentLocationInteraction once; that fix clears it.
        /// </summary>
        private bool _shouldZoomToLocation;
        /// <summary>
        /// Set when the permission state flips, and consumed by the next location or permission
        /// callback, which reloads the current bounds from an empty list.
        /// </summary>
        private bool _shouldResetLocations;
        private ObservableCollection<StoreShortInfo> _loadedStoresInfo;
        private StoreInfoViewModel _selectedStore;
        private Point _location;
        private Bounds _currentBounds;
        /// <summary>
        /// When true any store may be selected; otherwise only stores that support online ordering.
        /// </summary>
        private bool _isCanSelectAllStore;
        private bool _isLocationEnabled;
        private bool _shouldFitMarkers;
        private bool _isLoadingStores;
        private ChosenLocation _favoriteStore;
        private bool _isGuest;

        /// <summary>
        /// Stores the dependencies, subscribes to location callbacks, registers with the mediator,
        /// then creates the one-slot semaphore and an empty store list.
        /// </summary>
        public MapViewModel(ILocationService locationService, IGeolocationService geolocationService, IFavoriteLocationService favouriteLocationService, IOperationFactory operationFactory, IUserService userService, IMapMediator mapMediator, ILoggerFactory loggerFactory, IInAppNotificationService inAppNotificationService)
        {
            _locationService = locationService;
            _geolocationService = geolocationService;
            _mapMediator = mapMediator;
            _operationFactory = operationFactory;
            _userService = userService;
            _favouriteLocationService = favouriteLocationService;
            _logger = loggerFactory.CreateLogger<MapViewModel>();
            _inAppNotificationService = inAppNotificationService;

            _geolocationService.SubscribeLocationHandler(this);
            _mapMediator.SetMapViewModel(this);

            _locationUpdateSemaphore = new SemaphoreSlim(1);
            LoadedStoresInfo = new ObservableCollection<StoreShortInfo>();
            // The field already holds null, so this setter returns at its Equals check and raises
            // nothing.
            FavoriteStore = null;
        }

        public Interaction StoreInfoInteraction { get; } = new Interaction();

        public Interaction ShowCurrentLocationInteraction { get; } = new Interaction();

        public Interaction LocationAvailabilityInteraction { get; } = new Interaction();

        public Command LocationCommand => CommandProvider.GetForAsync(LocationActionAsync);

        public Command<string> StoreInfoCommand => CommandProvider.Get<string>(StoreInfoAction);

        public Command StoreDetailsCommand => CommandProvider.Get(StoreDetailsAction);

        /// <summary>
        /// Gated by CanSelectStore. The SelectedStore and IsCanSelectAllStore setters raise a
        /// change for this property name, so bound views read it again.
        /// </summary>
        public Command SelectStoreCommand => CommandProvider.Get(SelectStoreAction, CanSelectStore);

        /// <summary>
        /// Needs a selectable store and a non-guest user; IsGuest also raises a change for this
        /// property.
        /// </summary>
        public Command ToggleFavouriteStoreCommand => CommandProvider.GetForAsync(ToggleFavouriteStoreActionAsync, CanSetAsFavoriteStore);

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public Command LocationsModeCommand => CommandProvider.Get(LocationsScreenAction);

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Replaced only in the constructor. Later loads add to the collection or clear it in
        /// place, so observers see collection changes, not this property changing.
        /// </summary>
        public ObservableCollection<StoreShortInfo> LoadedStoresInfo
        {
            get => _loadedStoresInfo;

            private set
            {
                if (Equals(LoadedStoresInfo, value))
                {
                    return;
                }

                _loadedStoresInfo = value;
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(LoadedStoresInfo));
            }
        }

        /// <summary>
        /// A new selection changes the target or availability of four commands, so each is
        /// announced along with the property itself.
        /// </summary>
        public StoreInfoViewModel SelectedStore
        {
            get => _selectedStore;

            private set
            {
                if (Equals(_selectedStore, value))
                {
                    return;
                }

                _selectedStore = value;
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(StoreDetailsCommand));
                RaisePropertyChanged(nameof(SelectStoreCommand));
                RaisePropertyChanged(nameof(ToggleFavouriteStoreCommand));
                RaisePropertyChanged(nameof(SelectedStore));
            }
        }

        public Point Location
        {
            get => _location;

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
            get => _currentBounds;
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

        /// <summary>
        /// Also decides whether selecting and favouriting are allowed, so both commands are
        /// announced as changed.
        /// </summary>
        public bool IsCanSelectAllStore
        {
            get => _isCanSelectAllStore;
            private set
            {
                if (_isCanSelectAllStore == value)
                {
                    return;
                }

                _isCanSelectAllStore = value;
                RaisePropertyChanged(nameof(SelectStoreCommand));
                RaisePropertyChanged(nameof(ToggleFavouriteStoreCommand));
                RaisePropertyChanged(nameof(IsCanSelectAllStore));
            }
        }

        public bool IsLocationEnabled
        {
            get => _isLocationEnabled;
            private set
            {
                if (_isLocationEnabled == value)
                {
                    return;
                }

                _isLocationEnabled = value;
                RaisePropertyChanged(nameof(IsLocationEnabled));
            }
        }

        /// <summary>
        /// Each real change also raises LocationAvailabilityInteraction. Setting the same value
        /// raises nothing.
        /// </summary>
        public bool IsMonitoring
        {
            get => _isMonitoring;
            private set
            {
                if (_isMonitoring != value)
                {
                    _isMonitoring = value;
                    RaisePropertyChanged(nameof(IsMonitoring));
                    LocationAvailabilityInteraction.RaiseRequested();
                }
            }
        }

        public bool ShouldFitMarkers
        {
            get => _shouldFitMarkers;
            private set
            {
                if (_shouldFitMarkers == value)
                {
                    return;
                }

                _shouldFitMarkers = value;
                RaisePropertyChanged(nameof(ShouldFitMarkers));
            }
        }

        public bool IsLoadingStores
        {
            get => _isLoadingStores;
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

        /// <summary>
        /// The favourite returned by the favourite service. It is matched to stores by comparing
        /// its RestaurantId with the store Id.
        /// </summary>
        private ChosenLocation FavoriteStore
        {
            get => _favoriteStore;
            set
            {
                if (Equals(_favoriteStore, value))
                {
                    return;
                }

                _favoriteStore = value;
                RaisePropertyChanged(nameof(StoreInfoCommand));
                RaisePropertyChanged(nameof(FavoriteStore));
            }
        }

        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value)
                {
                    return;
                }

                _isGuest = value;
                RaisePropertyChanged(nameof(ToggleFavouriteStoreCommand));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        /// <summary>
        /// Arms the one-time zoom, reads the permission and monitoring state, and takes selectivity
        /// from the parameters, where null parameters mean false. Guest state and the favourite are
        /// loaded last.
        /// </summary>
        public override async Task InitializeAsync(MapViewModelParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);
            _shouldZoomToLocation = true;
            IsLocationEnabled = _geolocationService.AreLocationTrackingPermissionsGranted();
            IsMonitoring = _geolocationService.IsMonitoring;
            IsCanSelectAllStore = parameters?.CanSelectAllStore ?? false;

            if (!IsLocationEnabled)
            {
                // Without permission the map starts at this fixed point. With permission the
                // position arrives later through OnLocationChanged.
                Location = new Point() { Latitude = 33.7490, Longitude = -84.3880 };
            }
            else
            {
                _geolocationService.StartLocationMonitoring();
            }

            IsGuest = await _userService.IsGuestAsync();
            await UpdateFavoriteStores();
        }

        /// <summary>
        /// Called by the view. It is async void, so the caller does not wait. A null bounds is
        /// stored but starts no load, and LoadInfoInBoundsAsync logs its own errors.
        /// </summary>
        public async void SetCurrentMapBounds(Bounds bounds)
        {
            CurrentBounds = bounds;

            if (bounds != null)
            {
                await LoadInfoInBoundsAsync(bounds);
            }
        }

        /// <summary>
        /// When not monitoring, asks the geolocation service to resolve location issues; when
        /// monitoring, only raises ShowCurrentLocationInteraction to recentre.
        /// </summary>
        private async Task LocationActionAsync()
        {
            Analytics.Current.TrackLocation(null);

            if (!_geolocationService.IsMonitoring)
            {
                await _geolocationService.TryResolveLocationIssuesIfNeededAsync();
            }
            else
            {
                ShowCurrentLocationInteraction.RaiseRequested();
            }
        }

        /// <summary>
        /// A null id, or an id not among the loaded stores, clears the selection. A found store
        /// gets a fresh view model, so IsFavorite matches the current favourite, and the
        /// interaction is raised in every case, including clearing.
        /// </summary>
        private void StoreInfoAction(string externalId)
        {
            if (externalId == null)
            {
                SelectedStore = null;
            }
            else
            {
                var storeShortInfo = LoadedStoresInfo.FirstOrDefault(i => i.ExternalId == externalId);
                SelectedStore = storeShortInfo != null ? CreateStoreViewModel(storeShortInfo) : null;
            }

            if (SelectedStore != null)
            {
                Analytics.Current.TrackPickUpLocationOnMapClick(SelectedStore?.Id.ToString(), SelectedStore?.Name);
            }

            StoreInfoInteraction.RaiseRequested();
        }

        private void StoreDetailsAction()
        {
            if (SelectedStore != null)
            {
                Analytics.Current.TrackLocationDetails(SelectedStore?.Id.ToString());
                _mapMediator.NavigateToStoreDetails(new StoreDetailsParameters(SelectedStore.Id, SelectedStore.ExternalId, StoreDetailsDisplayMode.Selection));
            }
        }

        /// <summary>
        /// Example: with IsCanSelectAllStore false and nothing selected, the null-conditional gives
        /// null and ?? turns it into false, so the command is disabled.
        /// </summary>
        private bool CanSelectStore()
        {
            return IsCanSelectAllStore || (SelectedStore?.SupportOnlineOrdering ?? false);
        }

        private bool CanSetAsFavoriteStore() => CanSelectStore() && !IsGuest;

        /// <summary>
        /// Repeats the CanSelectStore test before returning a result. SetResult then leaves the
        /// screen carrying the selected store's id and external id.
        /// </summary>
        private void SelectStoreAction()
        {
            if (SelectedStore != null)
            {
                if (IsCanSelectAllStore)
                {
                    Analytics.Current.TrackLocationSelection(SelectedStore.Name, SelectedStore.Address, SelectedStore.ExternalId);
                    SetResult(ResultCode.Ok, new StoreDetailsMapResult(SelectedStore.Id, SelectedStore.ExternalId));
                }
                else if (SelectedStore.SupportOnlineOrdering)
                {
                    Analytics.Current.TrackLocationSelection(SelectedStore.Name, SelectedStore.Address, SelectedStore.ExternalId);
                    SetResult(ResultCode.Ok, new StoreDetailsMapResult(SelectedStore.Id, SelectedStore.ExternalId));
                }
            }
        }

        /// <summary>
        /// Can only set a favourite: if the store already is one, a warning is pushed instead.
        /// Either way the mediator refreshes the favourites list and UpdateFavoriteStores re-reads
        /// the favourite, so the selected store's flag follows the service.
        /// </summary>
        private async Task ToggleFavouriteStoreActionAsync()
        {
            if (SelectedStore != null && SelectedStore.SupportOnlineOrdering && !IsGuest)
            {
                if (!SelectedStore.IsFavorite)
                {
                    // The operation shows a loading notification while setting the favourite and
                    // pushes the confirmation only on success.
                    await _operationFactory.Create(this)
                        .WithLoadingNotification()
                        .WithExpressionAsync(_ => _favouriteLocationService.SetFavoriteLocationAsync(SelectedStore.Id))
                        .OnSuccessAsync(_ =>
                        {
                            return _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Set);
                        })
                        .ExecuteAsync();
                }
                else
                {
                    await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Cannot_Unfavorite, null, InAppNotificationType.Warning);
                }

                _mapMediator.TriggerFavoriteStoresLocationsListUpdate();
                await UpdateFavoriteStores();
            }
        }

        /// <summary>
        /// Reads the favourite and, if a store is selected, recomputes its flag. The info
        /// interaction is raised only when that flag actually changes, and errors are logged at
        /// debug level, leaving the previous favourite in place.
        /// </summary>
        public async Task UpdateFavoriteStores()
        {
            try
            {
                var result = await _favouriteLocationService.GetFavoriteLocationAsync(CancellationToken.None);
                FavoriteStore = result;

                if (SelectedStore != null)
                {
                    // With no favourite, FavoriteStore?.RestaurantId is null, which never equals
                    // the long Id, so isFavorite is false.
                    var isFavorite = FavoriteStore?.RestaurantId == SelectedStore.Id;
                    if (isFavorite != SelectedStore.IsFavorite)
                    {
                        SelectedStore.IsFavorite = isFavorite;
                        StoreInfoInteraction.RaiseRequested();
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.Message);
            }
        }

        /// <summary>
        /// Uses the same id comparison as UpdateFavoriteStores, so a store built with no favourite
        /// loaded gets false.
        /// </summary>
        private StoreInfoViewModel CreateStoreViewModel(StoreShortInfo storeShortInfo)
        {
            return new StoreInfoViewModel(storeShortInfo)
            {
                IsFavorite = FavoriteStore?.RestaurantId == storeShortInfo.Id
            };
        }

        /// <summary>
        /// Same teardown as SetResult, but it returns Canceled with no result.
        /// </summary>
        private void NavigateBack()
        {
            _geolocationService.UnsubscribeLocationAwareHandler(this);
            StopLocationUpdates();
            _mapMediator.NavigateBack(ResultCode.Canceled, null);
        }

        /// <summary>
        /// Receives the result of the details screen opened by StoreDetailsAction. An Ok
        /// StoreDetailsResult becomes a map result and closes this screen too through SetResult;
        /// other codes and result types are ignored.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                if (result is StoreDetailsResult storeDetailsResult)
                {
                    SetResult(resultCode, new StoreDetailsMapResult(storeDetailsResult.RestaurantId, storeDetailsResult.ExternalId));
                }
            }
        }

        /// <summary>
        /// Unsubscribes before stopping monitoring, so no further location callbacks arrive here,
        /// then hands the result to the mediator to navigate back.
        /// </summary>
        public void SetResult(ResultCode resultCode, StoreDetailsMapResult result)
        {
            _geolocationService.UnsubscribeLocationAwareHandler(this);
            StopLocationUpdates();
            _mapMediator.NavigateBack(resultCode, result);
        }

        private void LocationsScreenAction()
        {
            Analytics.Current.TrackLocationsListMode();
            _mapMediator.ShowLocationsScreen();
        }

        #region ILocationAwareHandler

        /// <summary>
        /// Updates the position and monitoring state and performs the one-time zoom after
        /// initialization.
        /// </summary>
        public void OnLocationChanged(Point p)
        {
            _logger.LogInformation($"Location changed: {p.Latitude},{p.Longitude}");
            Location = p;
            IsMonitoring = _geolocationService.IsMonitoring;

            if (_shouldZoomToLocation)
            {
                _shouldZoomToLocation = false;
                ShowCurrentLocationInteraction.RaiseRequested();
            }


            // If a permission change asked for a reset and bounds are known, reloads those bounds
            // from an empty list without awaiting, then clears the request.
            if (CurrentBounds != null && _shouldResetLocations)
            {
                LoadInfoInBoundsAsync(CurrentBounds, true).FireAndForget();
                _shouldResetLocations = false;
            }
        }

        /// <summary>
        /// Ignores its argument and asks the service for the permission state directly.
        /// </summary>
        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            var geolocationAllowed = _geolocationService.AreLocationTrackingPermissionsGranted();
            // Sets the reset flag when the permission differs from the stored state, and keeps it
            // set if already pending. Example: stored true, now false gives true.
            _shouldResetLocations = IsLocationEnabled != geolocationAllowed || _shouldResetLocations;
            IsMonitoring = _geolocationService.IsMonitoring;
            IsLocationEnabled = geolocationAllowed;

            if (IsLocationEnabled)
            {
                _geolocationService.StartLocationMonitoring();
            }


            // Reloads at once only when permission was lost. When it is granted, the reload waits
            // for the first OnLocationChanged, which runs while monitoring, so the query then
            // includes the position.
            if (CurrentBounds != null && _shouldResetLocations && !IsLocationEnabled)
            {
                LoadInfoInBoundsAsync(CurrentBounds, true).FireAndForget();
                _shouldResetLocations = false;
            }
        }
        
        /// <summary>
        /// Refreshes the enabled and monitoring state only when the service reports that monitoring
        /// stopped.
        /// </summary>
        public void StopLocationUpdates()
        {
            if (_geolocationService.StopLocationMonitoring())
            {
                IsLocationEnabled = _geolocationService.IsLocationTrackingAvailable();
                IsMonitoring = _geolocationService.IsMonitoring;
            }
        }

        #endregion

        /// <summary>
        /// Each call cancels the previous call's token, so only the latest bounds load completes,
        /// and the semaphore makes a newer call wait until the running one releases. Cancellation
        /// is swallowed and other errors are logged at debug level.
        /// </summary>
        private async Task LoadInfoInBoundsAsync(Bounds bounds, bool forceClear = false)
        {
            var tokenSource = new CancellationTokenSource();
            var previousTokenSource = Interlocked.Exchange(ref _locationUpdateCancellationTokenSource, tokenSource);
            previousTokenSource?.Cancel();

            try
            {
                // If cancelled while waiting, the exception reaches the outer catch, and the
                // semaphore is not released because it was never acquired.
                await _locationUpdateSemaphore.WaitAsync(tokenSource.Token);

                try
                {
                    // A forced reload clears the selection, which also raises the info
                    // interaction, before emptying the list.
                    if (forceClear)
                    {
                        StoreInfoAction(null);
                        LoadedStoresInfo.Clear();
                    }

                    IsLoadingStores = true;
                    // The device position goes with the query only while monitoring; otherwise
                    // null is sent.
                    var location = _geolocationService.IsMonitoring ? _geolocationService.Location : null;
                    var locations = await _locationService.GetLocationsInBoundsAsync(bounds, location, tokenSource.Token);
                    ShouldFitMarkers = false;

                    // Except uses StoreShortInfo equality and drops repeats. Example: loaded {A,B}
                    // and fetched {B,C} adds only C.
                    locations = locations.Except(LoadedStoresInfo);
                    if (locations.Any())
                    {
                        LoadedStoresInfo.AddRange(locations);
                    }
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception ex)
                {
                    _logger.LogDebug(ex, ex.Message);
                }
                finally
                {
                    IsLoadingStores = false;
                    // Released only on this inner path, which is reached only after the wait
                    // succeeded.
                    _locationUpdateSemaphore.Release();
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, ex.Message);
            }
            finally
            {
                // Clears the shared field only if it still holds this call's source, so a newer
                // load's source is kept. This call's source is disposed either way.
                Interlocked.CompareExchange(ref _locationUpdateCancellationTokenSource, null, tokenSource);
                tokenSource?.Dispose();
            }
        }
    }
}
