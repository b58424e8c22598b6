/*
 * Builds the grouped list of locations (favorites, nearby, and search results) that a location
 * list screen binds to, and reacts to geolocation, favorite and search changes. InitialStores
 * holds the favorites and nearby groups sorted by group type, and RefreshLocationGroups copies
 * either the groups it is given or InitialStores into the bound Locations collection.
 * InitializeAsync loads favorites, inserts a placeholder nearby group, and builds an
 * initialization task that waits on the first location fix when permission exists; only then does
 * it complete the source that OnActivate awaits before subscribing to favorite changes. Location
 * callbacks come through the handler registered in the constructor and trigger nearby refreshes. A
 * search replaces the displayed groups with one search-results group until the search is reset,
 * and an empty nearby group holds a single EmptyStateItemViewModel whose content
 * SetLocationsEmptyState swaps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using DynamicData;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application;
using WelneRo.Framework.Application.Analytics;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Locations.Views;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using CoreResources = WelneRo.Framework.Resources.Strings;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationList
{
    public class LocationListViewModel : LifecycleViewModelBase, IViewModelWithLoadingStatus, ILocationAwareHandler
    {
        /// <summary>
        /// Timeout passed with the geolocation-availability task in CreateInitializationTask; 1000
        /// means one second.
        /// </summary>
        private const int GeolocationTimeoutMilliseconds = 1000;

        private readonly IOperationFactory _operationFactory;
        private readonly ILogger _logger;
        private readonly ILocationService _locationService;
        private readonly IGeolocationService _geolocationService;
        private readonly ISchedulerProvider _schedulerProvider;
        private readonly ILocationsMediator _locationsMediator;
        private readonly IFavoriteLocationService _favoriteLocationService;
        private readonly IEmptyStateFactory _emptyStateFactory;

        /// <summary>
        /// Copied from IsMonitoring each time TryUpdateNearbyLocationsAsync runs. False makes
        /// OnLocationChanged request a nearby fetch; true lets OnLocationPermissionChanged refresh
        /// when permission is withdrawn.
        /// </summary>
        private bool _hasGeolocationInfo;

        private string _searchQuery;
        private bool _isBusy;
        private Task _initializationTask;
        /// <summary>
        /// Completed at the end of InitializeAsync so that OnActivate subscribes to favorites only
        /// after the first load. SetResult throws on an already completed source, so initialization
        /// must reach its end once per instance.
        /// </summary>
        private TaskCompletionSource<bool> _initializationCompletionSource = new TaskCompletionSource<bool>();
        /// <summary>
        /// Replaced in CreateInitializationTask and set to null by the first OnLocationChanged, so
        /// only the first location update completes it and later updates skip that branch.
        /// </summary>
        private TaskCompletionSource<bool> _geolocationAvailabilityCompletionSource = new TaskCompletionSource<bool>();
        /// <summary>
        /// Last favorites that passed the delivery-mode filter, compared by Id in
        /// UpdateFavoriteLocations. Because it starts empty, an empty first result counts as no
        /// change and builds no favorites group.
        /// </summary>
        private IReadOnlyCollection<Location> _favoriteLocations = new List<Location>(0);
        /// <summary>
        /// Favorites and nearby groups kept sorted by LocationListGroupType; RefreshLocationGroups
        /// falls back to this list when it is given no groups.
        /// </summary>
        private List<IGrouping<LocationListGroup, IViewModel>> _initialStores = new List<IGrouping<LocationListGroup, IViewModel>>();

        public LocationListViewModel(
            IOperationFactory operationFactory,
            ILoggerFactory loggerFactory,
            ILocationService locationService,
            IGeolocationService geolocationService,
            ISchedulerProvider schedulerProvider,
            ILocationsMediator locationsMediator,
            IFavoriteLocationService favoriteLocationService,
            IEmptyStateFactory emptyStateFactory)
        {
            _operationFactory = operationFactory.NotNull(nameof(operationFactory));
            _logger = loggerFactory.NotNull(nameof(loggerFactory)).CreateLogger<LocationListViewModel>();
            _locationService = locationService.NotNull(nameof(locationService));
            _schedulerProvider = schedulerProvider.NotNull(nameof(schedulerProvider));
            _geolocationService = geolocationService;
            // Registration happens during construction, before InitializeAsync; OnLocationChanged
            // checks _initializationTask for null and completion before refreshing, which covers
            // updates that arrive before initialization.
            _geolocationService.SubscribeLocationHandler(this);
            _locationsMediator = locationsMediator;
            _locationsMediator.SetLocationListViewModel(this);
            _favoriteLocationService = favoriteLocationService;
            _emptyStateFactory = emptyStateFactory;
        }

        /// <summary>
        /// Built once per instance by inserting the brand name into the placeholder format.
        /// </summary>
        public string SearchPlaceholderText { get; } = string.Format(CoreResources.LocationList_Search_Placeholder_Format, CoreResources.BrandName);

        /// <summary>
        /// Bound by the view; RefreshLocationGroups replaces its whole contents rather than editing
        /// groups in place.
        /// </summary>
        public ObservableCollection<ObservableCollection<LocationListGroup, IViewModel>> Locations { get; } = new ObservableCollection<ObservableCollection<LocationListGroup, IViewModel>>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Raised by SetLocationsEmptyState with the position of the changed empty-state item, so
        /// the view can redraw that one cell.
        /// </summary>
        public Interaction<IndexPath> ItemChangedInteraction { get; } = new Interaction<IndexPath>();

        public Command MapModeCommand => CommandProvider.Get(MapScreenAction);

        public Command ResetSearchCommand => CommandProvider.Get(ResetSearch);

        public Command SearchCommand => CommandProvider.GetForAsync(SearchActionAsync);

        public Command AskGeolocationPermissionsCommand => CommandProvider.Get(AskGeolocationPermissions);

        /// <summary>
        /// Enabled only for items whose LocationInfo supports online ordering, through
        /// CanSelectLocation.
        /// </summary>
        public Command<LocationListItemViewModel> SelectLocationCommand => CommandProvider.GetForAsync<LocationListItemViewModel>(SelectLocationAsync, CanSelectLocation);

        public Command<LocationListItemViewModel> StoreDetailsCommand => CommandProvider.Get<LocationListItemViewModel>(StoreDetailsAction);

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // Ordinal comparison, so a value that differs only by case still counts as a
                // change; an equal value raises no notification.
                if (string.Equals(_searchQuery, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchQuery = value;
                RaisePropertyChanged();
            }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                {
                    return;
                }

                _isBusy = value;
                RaisePropertyChanged();
            }
        }

        private Task InitializationTask
        {
            get => _initializationTask;
            set
            {
                if (Equals(_initializationTask, value))
                {
                    return;
                }

                _initializationTask = value;
                RaisePropertyChanged();
            }
        }

        private List<IGrouping<LocationListGroup, IViewModel>> InitialStores
        {
            get => _initialStores;
            set
            {
                // Callers edit the list in place and then assign a new list from
                // OrderBy(...).ToList(); List does not override Equals, so that new reference
                // always differs and the notifications fire.
                if (Equals(InitialStores, value))
                {
                    return;
                }

                _initialStores = value;
                // Notifies ResetSearchCommand as well, so bindings re-read that command whenever
                // the base groups change.
                RaisePropertyChanged(nameof(ResetSearchCommand));
                RaisePropertyChanged(nameof(InitialStores));
            }
        }

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            _locationsMediator.GetSupportedDeliveryModes();

            // Favorites are loaded first, so their group is already in InitialStores when the
            // nearby group is added and sorted.
            await TryUpdateFavoriteLocationsAsync();

            // Both values are read before UpdateNearbyLocations and before monitoring is started,
            // so the monitoring flag reflects the state before this call.
            var hasGeolocationPermissions = _geolocationService.AreLocationTrackingPermissionsGranted();
            var hasStartedGeolocationTracking = _geolocationService.IsMonitoring;
            // Null inserts an empty nearby group holding one placeholder item;
            // CreateInitializationTask needs that item to show the loading or no-permission state.
            UpdateNearbyLocations(null);

            // Assigned before StartLocationMonitoring, so a location update caused by starting
            // monitoring finds an unfinished task: OnLocationChanged then only completes the
            // availability source rather than calling UpdateStoresAsync itself.
            InitializationTask = CreateInitializationTask(hasGeolocationPermissions);

            // Starts monitoring only when permission exists and monitoring is not already running.
            if (hasGeolocationPermissions && !hasStartedGeolocationTracking)
            {
                _geolocationService.StartLocationMonitoring();
            }

            await InitializationTask;
            // Releases OnActivate, which may already be waiting on this source.
            _initializationCompletionSource.SetResult(true);
        }

        protected override async void OnActivate()
        {
            base.OnActivate();
            // Waits for the first load so that favorite-change events are never handled before
            // InitializeAsync has built InitialStores.
            await _initializationCompletionSource.Task;

            // Events are subscribed on the task pool but handled on the dispatcher because the
            // handler edits bound collections. The subscription is tracked by LifecycleDisposable,
            // which ends it with the lifecycle.
            _favoriteLocationService.FavoriteLocationsChanged
                .SubscribeOn(_schedulerProvider.TaskPool)
                .ObserveOn(_schedulerProvider.Dispatcher)
                .Subscribe(OnFavoriteLocationChanged)
                .TrackBy(LifecycleDisposable);
        }

        private Task CreateInitializationTask(bool hasGeolocationPermissions)
        {
            // With permission, a fresh availability source is created and the nearby placeholder
            // shows the geolocation-loading state with its spinner. The returned task hands
            // UpdateStoresAsync and the timeout to RunOtherInTimeoutAsync on the source that
            // OnLocationChanged completes.
            if (hasGeolocationPermissions)
            {
                _geolocationAvailabilityCompletionSource = new TaskCompletionSource<bool>();
                SetLocationsEmptyState(NearbyEmptyState.GeolocationLoading, true);

                return _geolocationAvailabilityCompletionSource.Task.RunOtherInTimeoutAsync(
                    () => UpdateStoresAsync(),
                    GeolocationTimeoutMilliseconds);
            }

            // Without permission, the placeholder shows the no-permission state (its button runs
            // AskGeolocationPermissionsCommand) and initialization finishes at once.
            SetLocationsEmptyState(NearbyEmptyState.NoGeolocationPermissions, false);
            return Task.CompletedTask;
        }

        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();

        /// <summary>
        /// With no arguments the params array is empty rather than null, so InitialStores is shown.
        /// A single search group shows only that group. Each group is copied into a new collection,
        /// so Locations never shares group instances with InitialStores.
        /// </summary>
        private void RefreshLocationGroups(params IGrouping<LocationListGroup, IViewModel>[] locationGroups)
        {
            var groupedLocationViewModels = new List<ObservableCollection<LocationListGroup, IViewModel>>();
            foreach (var group in locationGroups != null && locationGroups.Any() ? locationGroups.ToList() : InitialStores)
            {
                var locationListGroup = new ObservableCollection<LocationListGroup, IViewModel>(group.Key);
                locationListGroup.AddRange(group.ToList());
                groupedLocationViewModels.Add(locationListGroup);
            }

            Locations.ReplaceWith(groupedLocationViewModels);
        }

        private async Task UpdateStoresAsync(
            IEnumerable<Location> searchResult = null,
            CancellationToken cancellationToken = default)
        {
            // A cancelled token leaves the list untouched.
            if (cancellationToken.IsCancellationRequested)
            {
                return;
            }

            // A non-null result, even an empty one, shows only the search group; null falls
            // through to a nearby refresh.
            if (searchResult != null)
            {
                var locationsGroupViewModel = CreateSearchResultGroup(searchResult);
                RefreshLocationGroups(locationsGroupViewModel);
                return;
            }

            await UpdateNearbyStoresAsync();
        }

        private void UpdateDisplayedStoresIfNeeded()
        {
            // Base groups still change in InitialStores while search results are shown; they
            // appear after ResetSearch or an empty search.
            if (Locations.Any(g => g.Key.Type == LocationListGroupType.SearchResults))
            {
                // Do not update the UI while user is seeing search results.
                return;
            }

            RefreshLocationGroups();
        }

        private async Task UpdateNearbyStoresAsync()
        {
            await _operationFactory.Create(owner: this)
                                   .WithExpressionAsync(token => TryUpdateNearbyLocationsAsync())
                                   .ExecuteAsync();
        }

        private void OnFavoriteLocationChanged(IReadOnlyCollection<Location> favoriteLocationResult)
        {
            UpdateFavoriteLocations(favoriteLocationResult);
        }

        private async Task TryUpdateNearbyLocationsAsync()
        {
            // Recorded before the early return, so a call made without monitoring leaves the flag
            // false and the next location update fetches nearby locations again.
            _hasGeolocationInfo = _geolocationService.IsMonitoring;

            if (!_geolocationService.IsMonitoring)
            {
                // Resets the nearby group to the placeholder so the no-permission state on the
                // next line has an item to change.
                UpdateNearbyLocations(null);
                SetLocationsEmptyState(NearbyEmptyState.NoGeolocationPermissions, false);
                return;
            }

            // The location is read once and used both as the search center and as the user
            // location sent to the service.
            var currentLocation = _geolocationService.Location;
            // Only affects the placeholder; if the nearby group already lists locations,
            // SetLocationsEmptyState returns early and no spinner is shown.
            SetLocationsEmptyState(NearbyEmptyState.FetchingLocations, true);
            var supportedDeliveryModes = _locationsMediator.GetSupportedDeliveryModes();

            await _operationFactory
                   .Create(owner: this)
                   .WithExpressionAsync(c => _locationService.GetLocationsInRadiusAsync(
                       currentLocation,
                       radius: 50,
                       supportedDeliveryModes,
                       userLocation: currentLocation))
                   .OnSuccess(locationsResult =>
                    {
                        // For a non-empty result the locations are mapped and shown sorted by
                        // distance. For a null or empty result only the placeholder state changes,
                        // so locations from an earlier fetch stay listed.
                        if (locationsResult != null && locationsResult.Any())
                        {
                            var locations = locationsResult.Select(LocationShortMapper.ToLocation);
                            UpdateNearbyLocations(locations);
                            return;
                        }

                        SetLocationsEmptyState(NearbyEmptyState.NoLocationsNearby, false);
                    })
                   .ExecuteAsync();
        }

        private void UpdateNearbyLocations(IEnumerable<Location> nearbyLocationsResult)
        {
            // Null becomes an empty list, which gives a group marked IsEmpty with one placeholder
            // item whose state is reset to EmptyStateViewModel.Empty; callers set the real state
            // afterwards.
            nearbyLocationsResult ??= new List<Location>();
            var nearbyLocation = InitialStores.FirstOrDefault(g => g.Key.Type == LocationListGroupType.Nearby);
            var nearbyLocations = CreateNearbyGroup(nearbyLocationsResult.OrderBy(s => s.Distance));

            // The nearby group replaces the existing one at its index, or is appended the first
            // time.
            if (nearbyLocation == null)
            {
                InitialStores.Add(nearbyLocations);
            }
            else
            {
                var index = InitialStores.IndexOf(nearbyLocation);
                InitialStores[index] = nearbyLocations;
            }

            // Sorting by Type fixes the group order whatever the insertion order, and the
            // reassignment raises the change notifications.
            InitialStores = InitialStores.OrderBy(g => g.Key.Type).ToList();
            UpdateDisplayedStoresIfNeeded();
        }

        private async Task TryUpdateFavoriteLocationsAsync()
        {
            await _operationFactory
                   .Create(owner: this)
                   .WithLoadingNotification()
                   .WithExpressionAsync(async cancellationToken => await _favoriteLocationService.GetFavoriteLocationsAsync(cancellationToken))
                   .OnSuccess(UpdateFavoriteLocations)
                   .ExecuteAsync();
        }

        private void UpdateFavoriteLocations(IReadOnlyCollection<Location> favoriteLocations)
        {
            // Filter the locations to show only those that serve the supported
            // delivery modes in an All Locations/Holding page. Don't filter out
            // locations if the delivery modes are empty or null (such as in a
            // Store Locator page), instead show all locations.
            var deliveryModes = _locationsMediator.GetSupportedDeliveryModes();
            // Filtering drops favorites with no LocationInfo and those supporting none of the
            // listed modes; for example, with only TableSide listed, a favorite without TableSide
            // is hidden.
            if (deliveryModes.Any())
            {
                favoriteLocations = favoriteLocations
                   .Where(location =>
                       location.LocationInfo != null &&
                       location.LocationInfo.SupportedDeliveryModes.Any(mode => deliveryModes.Contains(mode)))
                   .ToList();
            }

            // Additions and removals are both detected here by comparing Ids in each direction,
            // so a change to an empty list also counts as a change.
            var hasLocationsChanged = favoriteLocations.Except(_favoriteLocations, new LocationIdEqualityComparer()).ToList().Any()
                || _favoriteLocations.Except(favoriteLocations, new LocationIdEqualityComparer()).ToList().Any();

            // Example: old {A, B} and new {B, A} have the same Ids, so nothing is rebuilt even
            // though the order differs. Old {A} and new {} gives A from the second Except, so the
            // favorites group is removed.
            if (!hasLocationsChanged)
            {
                return;
            }

            _favoriteLocations = favoriteLocations;

            var initialFavoriteLocations = InitialStores.FirstOrDefault(g => g.Key.Type == LocationListGroupType.Favorites);

            // When favorites remain, a new favorites group replaces the old one at its index or is
            // appended; when none remain, an existing favorites group is removed.
            if (_favoriteLocations.Any())
            {
                var favoriteLocation = CreateFavoriteGroup(_favoriteLocations);
                if (initialFavoriteLocations == null)
                {
                    InitialStores.Add(favoriteLocation);
                }
                else
                {
                    var index = InitialStores.IndexOf(initialFavoriteLocations);
                    InitialStores[index] = favoriteLocation;
                }
            }
            else if (initialFavoriteLocations != null)
            {
                InitialStores.Remove(initialFavoriteLocations);
            }

            // Same re-sort and notification as in UpdateNearbyLocations, then the display is
            // refreshed unless search results are shown.
            InitialStores = InitialStores.OrderBy(g => g.Key.Type).ToList();
            UpdateDisplayedStoresIfNeeded();
        }

        /// <summary>
        /// Null items give a group containing only its header.
        /// </summary>
        private ObservableCollection<LocationListGroup, IViewModel> CreateGroup(LocationListGroup groupViewModel, IEnumerable<IViewModel> items = null)
        {
            var itemGroup = new ObservableCollection<LocationListGroup, IViewModel>(groupViewModel);
            if (items is not null)
            {
                itemGroup.AddRange(items);
            }

            return itemGroup;
        }

        private ObservableCollection<LocationListGroup, IViewModel> CreateFavoriteGroup(IEnumerable<Location> favoriteLocations)
        {
            var favoriteLocationViewModels = new List<LocationListItemViewModel>();
            // Null entries and entries without LocationInfo are skipped with a warning. The group
            // is still created when every entry is skipped.
            foreach (var location in favoriteLocations)
            {
                if (location is null)
                {
                    _logger.LogWarning("Favorite location is null.");
                    continue;
                }

                if (location.LocationInfo is null)
                {
                    _logger.LogWarning("Favorite location info is null.");
                    continue;
                }

                var nearbyLocation = new LocationListItemViewModel(location);
                favoriteLocationViewModels.Add(nearbyLocation);
            }

            var group = new LocationListGroup
            {
                Title = CoreResources.LocationList_FavoriteLocation_Text,
                Count = 1,
                Type = LocationListGroupType.Favorites,
            };

            return CreateGroup(group, favoriteLocationViewModels);
        }

        private ObservableCollection<LocationListGroup, IViewModel> CreateNearbyGroup(IEnumerable<Location> nearbyLocations)
        {
            // The Select is lazy: Count() and Any() each enumerate it, and CreateGroup enumerates
            // it again, so the items added to the group are new instances created on that last
            // pass.
            IEnumerable<IViewModel> nearbyLocationViewModels = nearbyLocations.Select(s => new LocationListItemViewModel(s));
            var group = new LocationListGroup
            {
                Title = CoreResources.LocationList_LocationsNearby_Text,
                Count = nearbyLocationViewModels.Count(),
                Type = LocationListGroupType.Nearby,
                IsEmpty = !nearbyLocationViewModels.Any()
            };

            // Zero locations give Count 0, IsEmpty true, and one placeholder item that
            // SetLocationsEmptyState later fills in.
            if (group.IsEmpty)
            {
                nearbyLocationViewModels = new[] { EmptyStateItemViewModel.Create(EmptyStateViewModel.Empty) };
            }

            return CreateGroup(group, nearbyLocationViewModels);
        }

        private ObservableCollection<LocationListGroup, IViewModel> CreateSearchResultGroup(IEnumerable<Location> searchResult)
        {
            // Lazy as in CreateNearbyGroup, so each Count() call and the collection constructor
            // each create their own item view models.
            var nearbyStoresItems = searchResult.Select(location => new LocationListItemViewModel(location));
            var resultGroupViewModel = new ObservableCollection<LocationListGroup, IViewModel>(new LocationListGroup
            {
                Title = string.Format(
                    CoreResources.LocationList_SearchResults_FormatText,
                    nearbyStoresItems.Count()),
                Count = nearbyStoresItems.Count(),
                Type = LocationListGroupType.SearchResults,
                IsEmpty = !nearbyStoresItems.Any()
            }, nearbyStoresItems);

            // An empty result adds one item built from the current SearchQuery, so the message
            // refers to the query that was searched.
            HandleSearchEmptyState(resultGroupViewModel);

            return resultGroupViewModel;
        }

        private void ResetSearch()
        {
            SearchQuery = string.Empty;

            // Base groups are restored only when search results are on display; otherwise only the
            // query text is cleared.
            if (Locations.Any(g => g.Key.Type == LocationListGroupType.SearchResults))
            {
                RefreshLocationGroups();
            }
        }

        private async Task SearchActionAsync()
        {
            // An empty or whitespace-only query restores the base groups without calling the
            // service.
            if (!string.IsNullOrWhiteSpace(SearchQuery))
            {
                // Only trailing whitespace is trimmed; leading spaces are sent as typed.
                var query = SearchQuery.TrimEnd();
                var userLocation = _geolocationService.Location;
                var supportedDeliveryModes = _locationsMediator.GetSupportedDeliveryModes();
                await _operationFactory
                       .Create(owner: this)
                       .WithLoadingNotification()
                       .WithExpressionAsync(cancellationToken => _locationService.CommonLocationsSearchAsync(
                           query,
                           supportedDeliveryModes,
                           userLocation,
                           cancellationToken))
                       .OnSuccessAsync(async (resultLocations, cancellationToken) => await HandleSearchLocationsAsync(resultLocations, cancellationToken))
                       .ExecuteAsync(LifecycleCancellationToken);

                // Tracked after the awaited operation returns, with the trimmed query.
                Application.Analytics.Analytics.Current.TrackLocationSearch(query);
            }
            else
            {
                RefreshLocationGroups();
            }
        }

        private async Task HandleSearchLocationsAsync(
            IEnumerable<LocationShort> resultLocations,
            CancellationToken cancellationToken)
        {
            // A null result list stays null, which makes UpdateStoresAsync refresh nearby
            // locations instead of showing a search group.
            var searchedInitialStores = resultLocations?.Select(LocationShortMapper.ToLocation);
            await UpdateStoresAsync(searchedInitialStores, cancellationToken);
        }

        private void HandleNearbyEmptyState(ObservableCollection<LocationListGroup, IViewModel> locationListGroup)
        {
            // Adds the placeholder item only when the group is marked empty, so a group with
            // locations is left unchanged.
            if (!locationListGroup.Key.IsEmpty)
            {
                return;
            }

            var emptyListItem = EmptyStateItemViewModel.Create(EmptyStateViewModel.Empty);
            locationListGroup.Add(emptyListItem);
        }

        private void HandleSearchEmptyState(ObservableCollection<LocationListGroup, IViewModel> searchGroup)
        {
            if (!searchGroup.Key.IsEmpty)
            {
                return;
            }

            var emptyListItem = EmptyStateItemViewModel.Create(_emptyStateFactory.CreateLocationListNoSearchResultEmptyState(SearchQuery));
            searchGroup.Add(emptyListItem);
        }

        private void SetLocationsEmptyState(NearbyEmptyState nearbyEmptyState, bool isLoading)
        {
            var nearbyLocationsGroup =
                InitialStores.FirstOrDefault(s => s.Key.Type == LocationListGroupType.Nearby);

            // Works only on the placeholder from CreateNearbyGroup: a nearby group must exist, be
            // marked empty and contain at least one item.
            if (nearbyLocationsGroup == null || !nearbyLocationsGroup.Any() || !nearbyLocationsGroup.Key.IsEmpty)
            {
                return;
            }

            var emptyListItem = nearbyLocationsGroup.First() as EmptyStateItemViewModel;
            if (emptyListItem == null)
            {
                return;
            }

            // The spinner flag is set even for None, which changes nothing else.
            emptyListItem.ActivityIndicatorViewModel.IsLoading = isLoading;
            EmptyStateViewModel emptyState = null;
            switch (nearbyEmptyState)
            {
                case NearbyEmptyState.NoGeolocationPermissions:
                    emptyState = _emptyStateFactory.CreateLocationListNoGeolocationPermissionsEmptyState(AskGeolocationPermissionsCommand);
                    break;
                case NearbyEmptyState.GeolocationLoading:
                    emptyState = _emptyStateFactory.CreateLocationListGeolocationLoadingEmptyState();
                    break;
                case NearbyEmptyState.FetchingLocations:
                    emptyState = _emptyStateFactory.CreateLocationListFetchingLocationsEmptyState();
                    break;
                case NearbyEmptyState.NoLocationsNearby:
                    // TableSide in the supported modes selects the table-side variant of the
                    // no-locations message.
                    emptyState = _locationsMediator.GetSupportedDeliveryModes().Contains(DeliveryMode.TableSide)
                        ? _emptyStateFactory.CreateLocationListNoLocationsNearbyTableSideEmptyState()
                        : _emptyStateFactory.CreateLocationListNoLocationsNearbyEmptyState();
                    break;
                case NearbyEmptyState.None:
                    emptyState = null;
                    break;
            }

            // Nothing is raised for None. The section index is taken from InitialStores, which
            // matches Locations order whenever the base groups are on display.
            if (emptyState is not null)
            {
                emptyListItem?.ChangeEmptyState(emptyState);
                ItemChangedInteraction.RaiseRequested(new IndexPath(nearbyLocationsGroup.IndexOf(emptyListItem), InitialStores.IndexOf(nearbyLocationsGroup)));
            }
        }

        private void MapScreenAction()
        {
            _locationsMediator.ShowLocationMapScreen();
        }

        private void StoreDetailsAction(LocationListItemViewModel item)
        {
            // Items without LocationInfo, such as ones whose data is missing, are ignored.
            var store = item.LocationInfo;
            if (store == null)
            {
                return;
            }

            // Unlike SelectLocationAsync, this also carries Distance into the details screen.
            var selectedLocationInfo = new SelectedLocationInfo(
                store.Id,
                store.ExternalId,
                store.SupportOnlineOrdering,
                store.DeliveryModes,
                store.IsOpen)
            {
                LocationName = store.Name,
                LocationAddress = store.Address,
                LocationFullAddress = store.FullAddressText,
                Distance = store.Distance
            };

            Application.Analytics.Analytics.Current.TrackLocationInformation(store.LocationDescription);

            _locationsMediator.NavigateToStoreDetails(selectedLocationInfo);
        }

        private async Task SelectLocationAsync(LocationListItemViewModel location)
        {
            var store = location.LocationInfo;
            // Built from the same fields as in StoreDetailsAction except Distance;
            // CanSelectLocation has already required LocationInfo to support online ordering.
            var selectedLocation = new SelectedLocationInfo(
                store.Id,
                store.ExternalId,
                store.SupportOnlineOrdering,
                store.DeliveryModes,
                store.IsOpen)
            {
                LocationName = store.Name,
                LocationAddress = store.Address,
                LocationFullAddress = store.FullAddressText
            };

            await _locationsMediator.SelectLocationAsync(selectedLocation);
        }

        private bool CanSelectLocation(LocationListItemViewModel location)
        {
            return location?.LocationInfo?.SupportOnlineOrdering == true;
        }

        private void AskGeolocationPermissions()
        {
            // Not awaited, so the command returns at once.
            _geolocationService.TryResolveLocationIssuesIfNeededAsync().FireAndForget();
        }

        public void OnLocationChanged(Point p)
        {
            // Example: when the first fix arrives after initialization has finished (say the
            // timeout expired), UpdateStoresAsync runs here. When it arrives while initialization
            // is still waiting, only the source is completed and the initialization task
            // continues. Either way the source is then cleared.
            if (_geolocationAvailabilityCompletionSource != null)
            {
                if (_initializationTask != null && _initializationTask.IsCompleted)
                {
                    // We don't need the result of the call or to await the task.
                    // We are only checking if the initialTask is completed.
                    UpdateStoresAsync().FireAndForget();
                }

                _geolocationAvailabilityCompletionSource.TrySetResult(true);
                _geolocationAvailabilityCompletionSource = null;
            }

            // True only when the last nearby fetch ran with monitoring on; otherwise each location
            // update tries a nearby fetch until one records monitoring.
            if (!_hasGeolocationInfo)
            {
                TryUpdateNearbyLocationsAsync().FireAndForget();
            }
        }

        public void OnLocationPermissionChanged(bool isGeolocationAllowed)
        {
            // Acts only when permission is withdrawn after nearby data was fetched while
            // monitoring; the refresh then shows the no-permission state if the service no longer
            // reports monitoring.
            if (!isGeolocationAllowed && _hasGeolocationInfo)
            {
                // We don't need the result of the call or to await the task
                // We are just updating the location information
                UpdateStoresAsync().FireAndForget();
            }
        }

        /// <summary>
        /// Reverses the constructor's handler registration and stops monitoring; once the instance
        /// is done with, this stops further location callbacks reaching it.
        /// </summary>
        public void Clear()
        {
            _compositeDisposable.Clear();
            _geolocationService.StopLocationMonitoring();
            _geolocationService.UnsubscribeLocationAwareHandler(this);
        }
    }
}
