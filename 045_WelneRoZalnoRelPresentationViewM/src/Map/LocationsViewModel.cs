/*
 * Shows a list of store locations in groups: the user's favorite store, up to ten nearby stores
 * and search results. InitialStores holds the default favorite and nearby groups, while Stores is
 * the observable list the view binds to and holds either copies of those groups or a single
 * search-result group. Initialization may wait briefly for a first location fix, which
 * OnLocationChanged signals through a TaskCompletionSource, and then loads favorites followed by
 * nearby stores. Location and permission callbacks, favorite toggling and returns from store
 * details reload data, and only refresh Stores when no search results are shown. SetResult stops
 * location monitoring, unsubscribes this handler and navigates back through the map mediator.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application;
using WelneRo.ZalnoRel.Application.Services.Britefen;
using WelneRo.ZalnoRel.Application.Services.InAppNotification;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;
using WelneRo.ZalnoRel.Presentation.Shared;
using Microsoft.Extensions.Logging;
using FlexiMvvm.Operations;
using Grouping = WelneRo.ZalnoRel.Presentation.Shared.Grouping<WelneRo.ZalnoRel.Presentation.ViewModels.Map.LocationsGroup, FlexiMvvm.ViewModels.IViewModel>;
using MapMediator = WelneRo.ZalnoRel.Presentation.ViewModels.Map.IMapMediator;
using WelneRo.ZalnoRel.Presentation.ViewModels.StoreDetails;


namespace WelneRo.ZalnoRel.Presentation.ViewModels.Map
{
    /// <summary>
    /// ViewModel for locations page.
    /// </summary>
    public class LocationsViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<StoreDetailsLocationsListResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus, ILocationAwareHandler
    {
        /// <summary>
        /// Upper bound on the nearby group; the closest stores by distance are kept and the rest
        /// dropped.
        /// </summary>
        private const int MaxNearbyCount = 10;
        /// <summary>
        /// Passed to UpdateLocationsWithTimeout as the bound, in milliseconds, on waiting for the
        /// first location fix during initialization.
        /// </summary>
        private const int GeolocationTimeoutMilliseconds = 1000;

        private readonly ILocationService _locationService;
        private readonly IGeolocationService _geolocationService;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IOperationFactory _operationFactory;
        private readonly IUserService _userService;
        private readonly IMapMediator _mapMediator;
        private readonly ILogger _logger;
        private readonly IInAppNotificationService _inAppNotificationService;
        private readonly IBritefenService _britefenService;
        /// <summary>
        /// Completed and then set to null by the first OnLocationChanged call, so only one location
        /// fix per initialization takes part in the startup wait; CreateInitializationTask replaces
        /// it when permissions are granted.
        /// </summary>
        private TaskCompletionSource<bool> _geolocationAvailabilityCompletionSource = new TaskCompletionSource<bool>();
        
        /// <summary>
        /// Records whether monitoring was active during the last nearby load; while false, every
        /// location change triggers another nearby load.
        /// </summary>
        private bool _hasGeolocationInfo = false;
        private string _searchQuery;
        /// <summary>
        /// Bound list; its contents are replaced with Clear and AddRange, so the view keeps the
        /// same collection instance.
        /// </summary>
        private ObservableCollection<Grouping> _stores;
        /// <summary>
        /// Default groups, favorites and nearby, kept apart from Stores so they can be restored
        /// after a search is cleared.
        /// </summary>
        private List<Grouping> _initialStores;
        /// <summary>
        /// Holds at most one entry, because the favorite service returns a single store.
        /// </summary>
        private List<StoreShortInfo> _favouriteStores;
        private bool _isGuest;
        /// <summary>
        /// Awaited by InitializeAsync and checked by OnLocationChanged to decide whether the first
        /// fix must start an extra store update.
        /// </summary>
        private Task _initializationTask;

        public LocationsViewModel(ILocationService locationService,
                                  IGeolocationService geolocationService,
                                  IFavoriteLocationService favoriteLocationService,
                                  IOperationFactory operationFactory,
                                  IUserService userService,
                                  IMapMediator mapMediator,
                                  ILoggerFactory loggerFactory,
                                  IInAppNotificationService inAppNotificationService,
                                  IBritefenService britefenService)
        {
            _locationService = locationService;
            _geolocationService = geolocationService;
            _favoriteLocationService = favoriteLocationService;
            _operationFactory = operationFactory;
            _userService = userService;
            _mapMediator = mapMediator;
            _logger = loggerFactory.CreateLogger<LocationsViewModel>();
            _inAppNotificationService = inAppNotificationService;
            _britefenService = britefenService;

            // The subscription made here is removed only in SetResult, so every exit from this
            // screen is expected to go through SetResult.
            _geolocationService.SubscribeLocationHandler(this);
            _mapMediator.SetLocationsViewModel(this);

            // Set through the property setters, so the null-to-new change raises PropertyChanged
            // for each of them.
            Stores = new ObservableCollection<Grouping>();
            FavouriteStores = new List<StoreShortInfo>();
            InitialStores = new List<Grouping>();
        }

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Gets command which navigates back from view.
        /// </summary>
        public Command NavigateBackCommand =>
            CommandProvider.Get(NavigateBack);
        
        public Command ResetSearchCommand =>
            CommandProvider.Get(ResetSearch, CanResetSearch);
		
        /// <summary>
        /// Gets command for location searching.
        /// </summary>
        public Command SearchCommand =>
            CommandProvider.GetForAsync(SearchActionAsync);

        /// <summary>
        /// Gets command that will be executed to navigate to Map screen.
        /// </summary>
        public Command MapModeCommand =>
            CommandProvider.Get(MapScreenAction);

        /// <summary>
        /// Gets command for store controller holder navigation.
        /// </summary>
        public Command<StoreInfoViewModel> NavigateToStoreDetailsCommand =>
            CommandProvider.Get<StoreInfoViewModel>(NavigateToStoreDetails);

        /// <summary>
        /// Gets command for store favouriting toggle.
        /// </summary>
        public Command<StoreInfoViewModel> ToggleFavouriteStoreCommand =>
            CommandProvider.GetForAsync<StoreInfoViewModel>(ToggleFavouriteStoreActionAsync, CanAddFavoriteStore);
            
        /// <summary>
        /// Gets command that will be executed to ask geolocation permissions.
        /// </summary>
        public Command AskGeolocationPermissionsCommand =>
            CommandProvider.Get(AskGeolocationPermissions);

        /// <summary>
        /// Gets or sets a store's list.
        /// </summary>
        public ObservableCollection<Grouping> Stores
        {
            get => _stores;
            private set
            {
                // Reference comparison; assigning the same instance raises nothing.
                if (Equals(Stores, value)) return;
                _stores = value;

                // Raised so that views bound to the reset command query it again and re-evaluate
                // CanResetSearch.
                RaisePropertyChanged(nameof(ResetSearchCommand));
                RaisePropertyChanged(nameof(Stores));
            }
        }

        private List<Grouping> InitialStores
        {
            get => _initialStores;
            set
            {
                if (Equals(InitialStores, value)) return;
                _initialStores = value;

                RaisePropertyChanged(nameof(ResetSearchCommand));
                RaisePropertyChanged(nameof(InitialStores));
            }
        }

        /// <summary>
        /// Gets or sets search query.
        /// </summary>
        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // Ordinal comparison treats two nulls as equal and differs on case, so "Cafe" and
                // "cafe" count as a change.
                if (string.Equals(_searchQuery, value, StringComparison.Ordinal)) return;
                _searchQuery = value;

                RaisePropertyChanged(nameof(ResetSearchCommand));
                RaisePropertyChanged(nameof(SearchQuery));
            }
        }

        private List<StoreShortInfo> FavouriteStores
        {
            get => _favouriteStores;
            set
            {
                if (Equals(FavouriteStores, value)) return;
                _favouriteStores = value;
                RaisePropertyChanged(nameof(FavouriteStores));
            }
        }
        
        /// <summary>
        /// Gets or sets whether the user is guest.
        /// </summary>
        public bool IsGuest
        {
            get => _isGuest;
            private set
            {
                if (_isGuest == value) return;
                _isGuest = value;
                // The toggle command's CanExecute depends on IsGuest, so views bound to it must
                // re-evaluate it.
                RaisePropertyChanged(nameof(ToggleFavouriteStoreCommand));
                RaisePropertyChanged(nameof(IsGuest));
            }
        }

        private Task InitializationTask
        {
            get => _initializationTask;
            set
            {
                if (Equals(_initializationTask, value)) return;
                _initializationTask = value;
                RaisePropertyChanged(nameof(InitializationTask));
            }
        }

        #region LifecycleViewModel

        /// <summary>
        /// Sets IsGuest first, picks an initialization path from the permission state, starts
        /// monitoring only if needed, waits for the path to finish and then shows the sorted
        /// default groups.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            // Must come before the favorites load, because TryUpdateFavouriteStoresAsync returns
            // early for guests and CanAddFavoriteStore reads this flag.
            IsGuest = await _userService.IsGuestAsync();

            bool arePermissionsGranted = _geolocationService.AreLocationTrackingPermissionsGranted();
            bool isMonitoring = _geolocationService.IsMonitoring;

            // Built before StartLocationMonitoring so that the new completion source and the
            // loading empty state already exist when the first location callback can arrive.
            InitializationTask = CreateInitializationTask(arePermissionsGranted);

            if (arePermissionsGranted && !isMonitoring)
            {
                _geolocationService.StartLocationMonitoring();
            }
            
            await InitializationTask;
            // Sorts InitialStores by group type and copies them into Stores, unless a search
            // result group is already shown.
            UpdateDisplayedStoresIfNeeded();
        }
        
        /// <summary>
        /// With permission, the nearby group shows a geolocation-loading placeholder and the full
        /// store update waits on the first fix within the timeout; without permission, the nearby
        /// group shows the ask-permission placeholder and only favorites load.
        /// </summary>
        private Task CreateInitializationTask(bool hasGeolocationPermissions)
        {
            if (hasGeolocationPermissions)
            {
                _geolocationAvailabilityCompletionSource = new TaskCompletionSource<bool>();
                SetNearbyLocationsEmptyState(NearbyEmptyState.GeolocationLoading);
                return UpdateLocationsWithTimeout(GeolocationTimeoutMilliseconds);
            }
            else
            {
                SetNearbyLocationsEmptyState(NearbyEmptyState.NoGeolocationPermissions);
                return UpdateFavoriteStoresAsync();
            }
        }

        /// <summary>
        /// The helper receives the task that OnLocationChanged completes, the full store reload and
        /// the timeout; the operation adds a loading notification around the whole wait.
        /// </summary>
        private Task UpdateLocationsWithTimeout(int timeout)
        {
            return _operationFactory
                .Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ =>
                    _geolocationAvailabilityCompletionSource.Task.RunOtherInTimeoutAsync(() => UpdateStoresAsync(), timeout))
                .ExecuteAsync();
        }
        
        /// <summary>
        /// With no arguments, an empty params array falls back to InitialStores; each group is
        /// rebuilt as a new Grouping with the same key over a snapshot of its items, so Stores
        /// holds separate group objects that share the item view models.
        /// </summary>
        private void RefreshLocationGroups(params Grouping[] locationGroups)
        {
            List<Grouping> newStores = new List<Grouping>();
            List<Grouping> stores = (locationGroups != null && locationGroups.Any()) ? locationGroups.ToList() : InitialStores;
            
            foreach (var locationGroup in stores)
            {
                var grouping = new Grouping(locationGroup.ToList(), locationGroup.Key);
                newStores.Add(grouping);
            }

            Stores.Clear();
            Stores.AddRange(newStores);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Drives the reset command, so a blank or whitespace-only query disables it.
        /// </summary>
        private bool CanResetSearch()
        {
            return !string.IsNullOrWhiteSpace(SearchQuery);
        }

        private void ResetSearch()
        {
            // Clearing the query also disables ResetSearchCommand through the property change; the
            // default groups return only if search results are showing.
            SearchQuery = string.Empty;
            if (Stores.Any(g => g.Key.Type == LocationGroupType.SearchResults))
            {
                Stores.Clear();
                Stores.AddRange(InitialStores);
            }
        }

        private void NavigateBack()
        {
            // Sends the "backLocation" event before leaving.
            _britefenService.Engage("backLocation");
            
            // Canceled with no payload; SetResult also stops location monitoring.
            SetResult(ResultCode.Canceled, null);
        }

        private void MapScreenAction()
        {
            Analytics.Current.TrackMapMode();
            _mapMediator.ShowMapScreen();
        }

        /// <summary>
        /// A non-blank query is trimmed only at its end and searched near the last known location;
        /// a blank query restores the default groups instead of searching.
        /// </summary>
        private async Task SearchActionAsync()
        {
            if (!string.IsNullOrWhiteSpace(SearchQuery))
            {
                var query = SearchQuery.TrimEnd();
                Point userLocation = _geolocationService.Location;

                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancToken =>
                        _locationService.CommonLocationsSearchAsync(query, userLocation, cancToken))
                    .OnSuccessAsync(HandleSearchLocationsAsync)
                    .ExecuteAsync();

                // Tracked after the search operation has run, with the trimmed query.
                Analytics.Current.TrackLocationSearch(query);
            }
            else
            {
                RefreshLocationGroups();
            }
        }

        /// <summary>
        /// Adapts the search results to the OnSuccessAsync signature; because the results are
        /// non-null, UpdateStoresAsync takes its search branch.
        /// </summary>
        private async Task HandleSearchLocationsAsync(IEnumerable<StoreShortInfo> resultLocations,
                                                      CancellationToken cancellationToken)
        {
            await UpdateStoresAsync(resultLocations, cancellationToken);
        }

        /// <summary>
        /// A non-null searchResult replaces Stores with one search group, even when it is empty;
        /// null means a full reload in which favorites load first, then nearby stores, and then the
        /// sorted default groups are shown. The token is checked only once, before any work starts.
        /// </summary>
        private async Task UpdateStoresAsync(IEnumerable<StoreShortInfo> searchResult = null,
            CancellationToken cancellationToken = default)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                if (searchResult != null)
                {
                    var searchGroup = CreateSearchResultGroup(searchResult);
                    RefreshLocationGroups(searchGroup);
                }
                else
                {
                    await UpdateFavoriteStoresAsync();
                    await UpdateNearbyStoresAsync();
                    UpdateDisplayedStoresIfNeeded();
                }
            }
        }

        private Grouping CreateSearchResultGroup(IEnumerable<StoreShortInfo> searchResult)
        {
            var storesToDisplay = searchResult
                .Select(CreateStoreViewModel)
                .ToList();

            // For 3 results the title is formatted with 3 and Count is 3; for none, Count stays 0
            // although an empty-state item is added afterwards.
            var groupViewModel = new LocationsGroup
            {
                Title = string.Format(Strings.Locations_SearchResults_Text, storesToDisplay.Count),
                Count = storesToDisplay.Count,
                Type = LocationGroupType.SearchResults
            };

            var searchGroup = CreateGroup(groupViewModel, storesToDisplay);
            HandleSearchEmptyState(searchGroup);

            return searchGroup;
        }

        /// <summary>
        /// Adds a no-results placeholder carrying the current query only when the group has no
        /// stores.
        /// </summary>
        private void HandleSearchEmptyState(Grouping searchGroup)
        {
            if (searchGroup.Any())
                return;

            var emptyState = EmptyStateItemViewModel
                .Create(PridetecEmptyStateFactory.CreateLocationListNoSearchResultEmptyState(SearchQuery));

            searchGroup.Add(emptyState);
        }

        /// <summary>
        /// Marks a store as favorite by ExternalId, so a store without an ExternalId is never
        /// marked; the distance is flagged as faulted only when location monitoring is on but no
        /// distance was computed.
        /// </summary>
        private StoreInfoViewModel CreateStoreViewModel(StoreShortInfo storeShortInfo)
        {
            var viewModel = new StoreInfoViewModel(storeShortInfo);
            viewModel.IsFavorite = viewModel.ExternalId != null && FavouriteStores.Any(s => s.ExternalId == viewModel.ExternalId);
            viewModel.IsDistanceFaulted = _geolocationService.IsMonitoring && !viewModel.Distance.HasValue;
            return viewModel;
        }

        /// <summary>
        /// A null selection is ignored; the store details result comes back through HandleResult.
        /// </summary>
        private void NavigateToStoreDetails(StoreInfoViewModel info)
        {
            if (info != null)
            {
                _mapMediator.NavigateToStoreDetails(
                    new StoreDetailsParameters(
                        locationId: info.Id,
                        externalId: info.ExternalId, 
                        displayMode: StoreDetailsDisplayMode.Selection));
            }
        }

        /// <summary>
        /// False for a null store, for guests, and for any store whose SupportOnlineOrdering is not
        /// true.
        /// </summary>
        private bool CanAddFavoriteStore(StoreInfoViewModel store)
        {
            return store?.SupportOnlineOrdering == true && !IsGuest;
        }

        /// <summary>
        /// The guard repeats the command's CanExecute rule; the method can only set a favorite,
        /// since an already favorite store produces a warning notification instead of unfavoriting.
        /// </summary>
        private async Task ToggleFavouriteStoreActionAsync(StoreInfoViewModel store)
        {
            if (!CanAddFavoriteStore(store))
                return;

            if (store.IsFavorite == false)
            {
                await _operationFactory.Create(this)
                    .WithLoadingNotification()
                    .WithExpressionAsync(cancToken => _favoriteLocationService.SetFavoriteLocationAsync(store.Id))
                    .OnSuccess(() => store.IsFavorite = true)
                    .ExecuteAsync();

                // The flag turns true only in OnSuccess, so the confirmation appears only when the
                // service call succeeded.
                if (store.IsFavorite == true)
                {
                    await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Set, null, InAppNotificationType.Default); 
                }
            }
            else
            {
                await _inAppNotificationService.PushNotificationAsync(Strings.Locations_FavoriteLocation_Cannot_Unfavorite, null, InAppNotificationType.Warning);    
            }
            
            // Reloads the favorite from the service in both branches so InitialStores reflects the
            // server state.
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(_ => TryUpdateFavouriteStoresAsync())
                .ExecuteAsync();

            // Restores the default groups only when no search results are shown, so an active
            // search is left on screen.
            if (Stores.All(g => g.Key.Type != LocationGroupType.SearchResults))
            {
                Stores.Clear();
                Stores.AddRange(InitialStores);
            }
            
            // Updates the favorite flags on the existing store view models, which Stores shares
            // with InitialStores, so displayed items change as well.
            UpdateInitialStoresFavoriteStates();
            _mapMediator.TriggerFavoriteStoresMapUpdate();
        }

        /// <summary>
        /// Unlike the internal paths, this always replaces Stores with InitialStores, even when
        /// search results are showing.
        /// </summary>
        public async Task TryUpdateFavouriteStoresAndRefreshListAsync()
        {
            await TryUpdateFavouriteStoresAsync();
            Stores.Clear();
            Stores.AddRange(InitialStores);
        }
        
        /// <summary>
        /// Wraps the favorites reload in an operation with a loading notification.
        /// </summary>
        private async Task UpdateFavoriteStoresAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => TryUpdateFavouriteStoresAsync())
                .ExecuteAsync();
        }

        /// <summary>
        /// Guests are skipped. A returned favorite replaces the favorites group in place, or is
        /// appended if missing, with ordering left to UpdateDisplayedStoresIfNeeded; no favorite
        /// clears the list and removes the group; any exception is logged and swallowed.
        /// </summary>
        public async Task TryUpdateFavouriteStoresAsync()
        {
            if (IsGuest)
                return;

            try
            {
                var storeInfo = await _favoriteLocationService.GetFavoriteLocationWithDetailsAsync();

                if (storeInfo != null)
                {
                    FavouriteStores = new List<StoreShortInfo> { storeInfo };
                    var groupViewModel = new LocationsGroup
                    {
                        Title = Strings.Locations_FavoriteLocation_Text,
                        Count = 1,
                        Type = LocationGroupType.Favourites
                    };
                    // Distances are written onto the StoreShortInfo before the view model is
                    // built, so the new item carries the distance.
                    await ModifyStoreDistancesAsync(new[] {storeInfo});
                    var favoritesGroup = new Grouping(new StoreInfoViewModel[] {CreateStoreViewModel(storeInfo)}, groupViewModel);
                    var favoritesGroupIndex = InitialStores.IndexOf(InitialStores.FirstOrDefault(g => g.Key.Type == LocationGroupType.Favourites));
                    
                    if (favoritesGroupIndex != -1)
                        InitialStores[favoritesGroupIndex] = favoritesGroup;
                    else
                        InitialStores.Add(favoritesGroup);
                }
                else if (FavouriteStores.Any())
                {
                    // Mutates the list in place, so no PropertyChanged is raised for
                    // FavouriteStores here.
                    FavouriteStores.Clear();
                    
                    var favoriteGroup = InitialStores.FirstOrDefault(g => g.Key.Type == LocationGroupType.Favourites);
                    if (favoriteGroup != null)
                        InitialStores.Remove(favoriteGroup);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
            }
        }

        /// <summary>
        /// Leaves Stores untouched while search results are shown; otherwise sorts InitialStores by
        /// the order of the group type enum and rebuilds Stores from it.
        /// </summary>
        private void UpdateDisplayedStoresIfNeeded()
        {
            if (Stores.Any(g => g.Key.Type == LocationGroupType.SearchResults))
            {
                return;
            }
            
            InitialStores = InitialStores.OrderBy(g => g.Key.Type).ToList();
            RefreshLocationGroups();
        }

        #endregion
        
        #region Nearby Stores

        /// <summary>
        /// Reloads only the nearby group and then shows the default groups unless a search is
        /// active; OnLocationChanged calls it.
        /// </summary>
        public async Task TryUpdateNearbyStoresAndRefreshListAsync()
        {
            await TryUpdateNearbyStoresAsync();
            UpdateDisplayedStoresIfNeeded();
        }
        
        /// <summary>
        /// Wraps the nearby reload in an operation with a loading notification.
        /// </summary>
        private async Task UpdateNearbyStoresAsync()
        {
            await _operationFactory.Create(this)
                .WithLoadingNotification()
                .WithExpressionAsync(token => TryUpdateNearbyStoresAsync())
                .ExecuteAsync();
        }
        
        /// <summary>
        /// Uses a radius of 50 around the current location, keeps the ten closest by Distance and
        /// retitles the group with the number kept; for example, 25 stores found gives 10 items and
        /// the count 10 in the title. Errors are logged and swallowed.
        /// </summary>
        public async Task TryUpdateNearbyStoresAsync()
        {
            try
            {
                Grouping nearbyGroup =  EnsureNearbyLocationsGroupExists();
                // Stored so OnLocationChanged can retry the nearby load once monitoring has
                // started.
                _hasGeolocationInfo = _geolocationService.IsMonitoring;
                if (_hasGeolocationInfo)
                {
                    Point userLocation = _geolocationService.Location;
                    var stores = await _locationService.GetLocationsInRadiusAsync(userLocation, 50, userLocation);
                    if (stores.Any())
                    {
                        stores = stores
                            .OrderBy(i => i.Distance)
                            .Take(MaxNearbyCount);
                        var storesToDisplay = stores
                            .Select(CreateStoreViewModel)
                            .ToList();
                        nearbyGroup.Clear();
                        nearbyGroup.AddRange(storesToDisplay);
                        nearbyGroup.Key.Title = string.Format(Strings.Locations_LocationsNearbyGroup_Title_Format, storesToDisplay.Count);
                    }
                    else
                    {
                        // The placeholder is replaced only if the group already starts with an
                        // empty-state item, so previously loaded stores stay visible.
                        SetNearbyLocationsEmptyState(NearbyEmptyState.NoLocationsNearby);
                    }
                }
                else
                {
                    SetNearbyLocationsEmptyState(NearbyEmptyState.NoGeolocationPermissions);
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
            }
        }

        /// <summary>
        /// Creates the nearby group with a placeholder item when it is missing, so
        /// SetNearbyLocationsEmptyState always has an empty-state item to replace.
        /// </summary>
        private Grouping EnsureNearbyLocationsGroupExists()
        {
            var nearbyGroup = InitialStores.FirstOrDefault(g => g.Key.Type == LocationGroupType.Nearby);
            if (nearbyGroup == null)
            {
                nearbyGroup = CreateNearbyGroup(Enumerable.Empty<StoreInfoViewModel>());
                InitialStores.Add(nearbyGroup);
            }
            return nearbyGroup;
        }

        /// <summary>
        /// For an empty or null sequence the title is formatted with 0, Count is 0 and a single
        /// blank empty-state item is added as the group's only item.
        /// </summary>
        private Grouping CreateNearbyGroup(IEnumerable<StoreInfoViewModel> locations)
        {
            IEnumerable<IViewModel> locationsCollection = locations;
            var groupViewModel = new LocationsGroup
            {
                Title = string.Format(Strings.Locations_LocationsNearbyGroup_Title_Format, locationsCollection?.Count() ?? 0),
                Count = locationsCollection?.Count() ?? 0,
                Type = LocationGroupType.Nearby
            };

            if (locationsCollection == null || !locationsCollection.Any())
            {
                locationsCollection = new EmptyStateItemViewModel[] { EmptyStateItemViewModel.Create(EmptyStateViewModel.Empty) };
            }

            return CreateGroup(groupViewModel, locationsCollection);
        }

        /// <summary>
        /// Only acts when the nearby group currently starts with an empty-state item; it resets the
        /// title to the plain nearby title, sets the loading flag on that item and, for every state
        /// except None, replaces the group's contents with the matching placeholder.
        /// </summary>
        private void SetNearbyLocationsEmptyState(NearbyEmptyState nearbyEmptyState, bool isLoading = false)
        {
            var nearbyGroup = EnsureNearbyLocationsGroupExists();

            if (nearbyGroup is not null &&
                nearbyGroup.Any() &&
                nearbyGroup.First() is EmptyStateItemViewModel emptyState)
            {
                nearbyGroup.Key.Title = Strings.Locations_LocationsNearbyGroup_Title;

                emptyState.ActivityIndicatorViewModel.IsLoading = isLoading;

                EmptyStateViewModel viewModel = null;
                switch (nearbyEmptyState)
                {
                    case NearbyEmptyState.NoGeolocationPermissions:
                        viewModel = PridetecEmptyStateFactory.CreateLocationListNoGeolocationPermissionsEmptyState(AskGeolocationPermissionsCommand);
                        break;
                    case NearbyEmptyState.GeolocationLoading:
                        viewModel = PridetecEmptyStateFactory.CreateLocationListGeolocationLoadingEmptyState();
                        break;
                    case NearbyEmptyState.FetchingLocations:
                        viewModel = PridetecEmptyStateFactory.CreateLocationListNearbyLocationsLoadingEmptyState();
                        break;
                    case NearbyEmptyState.NoLocationsNearby:
                        viewModel = PridetecEmptyStateFactory.CreateLocationListNoNearbyLocationsEmptyState();
                        break;
                    // None leaves the existing placeholder in place, but the title and loading
                    // flag have already been updated.
                    case NearbyEmptyState.None:    
                        break;
                }

                if (viewModel is not null)
                {
                    var emptyStateViewModel = EmptyStateItemViewModel.Create(viewModel);
                
                    nearbyGroup.Clear();
                    nearbyGroup.Add(emptyStateViewModel);    
                }
            }
        }

        /// <summary>
        /// Covers store items in every default group, including nearby, and matches favorites by Id
        /// rather than by ExternalId.
        /// </summary>
        private void UpdateInitialStoresFavoriteStates()
        {
            foreach (var store in InitialStores.SelectMany(g => g).Where(item => item is StoreInfoViewModel).Cast<StoreInfoViewModel>())
            {
                store.IsFavorite = FavouriteStores.Any(s => s.Id == store.Id);
            }
        }

        #endregion

        #region Result callback setup

        /// <summary>
        /// An Ok store details result is forwarded to the caller as a list result and this screen
        /// closes; any other outcome triggers a full reload of favorites and nearby stores. Being
        /// async void, its callers cannot await it.
        /// </summary>
        public async void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok &&
                result is StoreDetailsResult storeDetailsResult)
            {
                SetResult(resultCode, 
                    new StoreDetailsLocationsListResult(
                        restaurantId: storeDetailsResult.RestaurantId,
                        externalId: storeDetailsResult.ExternalId));
            }
            else
            {
                await UpdateStoresAsync();
            }
        }
        
        /// <summary>
        /// Called on both cancel and success, so location monitoring and the handler subscription
        /// end whenever this screen returns.
        /// </summary>
        public void SetResult(ResultCode resultCode, StoreDetailsLocationsListResult result)
        {
            _geolocationService.StopLocationMonitoring();
            _geolocationService.UnsubscribeLocationAwareHandler(this);
            _mapMediator.NavigateBack(resultCode, result);
        }

        #endregion

        #region Geolocation permissions

        private void AskGeolocationPermissions()
        {
            // Not awaited; any change that follows reaches this view model through
            // OnLocationChanged or OnLocationPermissionChanged.
            _geolocationService.TryResolveLocationIssuesIfNeededAsync().FireAndForget();
        }

        #endregion

        /// <summary>
        /// The first fix after initialization starts a full update if initialization is still
        /// running, then completes and clears the completion source so later fixes skip this block;
        /// separately, nearby stores reload whenever the last nearby load ran without monitoring.
        /// </summary>
        public void OnLocationChanged(Point p)
        {
            if (_geolocationAvailabilityCompletionSource is not null)
            {
                if (InitializationTask is { IsCompleted: false })
                {
                    UpdateStoresAsync().FireAndForget();
                }
                
                _geolocationAvailabilityCompletionSource.TrySetResult(true);
                _geolocationAvailabilityCompletionSource = null;
            }

            if (!_hasGeolocationInfo)
            {
                TryUpdateNearbyStoresAndRefreshListAsync().FireAndForget();
            }
        }
        
        /// <summary>
        /// The permission value is ignored; a full reload reads the current monitoring state
        /// instead.
        /// </summary>
        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            UpdateStoresAsync().FireAndForget();
        }
        
        /// <summary>
        /// Distances are fetched for all stores concurrently and only while monitoring is active.
        /// </summary>
        private async Task ModifyStoreDistancesAsync(IEnumerable<StoreShortInfo> stores)
        {
            if (!_geolocationService.IsMonitoring)
                return;
            await Task.WhenAll((stores)
                    .Select(TryUpdateStoreDistanceAsync));
        }

        /// <summary>
        /// Writes the distance onto the StoreShortInfo itself; on an exception the error is logged
        /// and the previous distance stays unchanged.
        /// </summary>
        private async Task TryUpdateStoreDistanceAsync(StoreShortInfo info)
        {
            if (!_geolocationService.IsMonitoring)
                return;
            try
            {
                info.Distance =
                    await _locationService.TryGetDistanceBetweenCoordinatesAsync(_geolocationService.Location, info.Coordinates);
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
            }
        }


        /// <summary>
        /// A null item sequence produces an empty group with the given key.
        /// </summary>
        private Grouping CreateGroup(LocationsGroup groupViewModel, IEnumerable<IViewModel> items = null)
        {
            return new Grouping(items ?? Enumerable.Empty<IViewModel>(), groupViewModel);
        }
    }
}
