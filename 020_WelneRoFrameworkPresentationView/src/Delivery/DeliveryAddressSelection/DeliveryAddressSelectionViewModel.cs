/*
 * A delivery-address picker screen that starts by listing a signed-in user's saved addresses (or a
 * prompt for guests) and swaps them for typeahead search results as the user types. Typed text
 * goes through a throttled reactive stream, merged with explicit search submissions, into
 * ExecuteSearch, and SetSearchResult drops any reply whose query is no longer the latest.
 * AddressItems holds the visible groups, and SetAddressItems either updates the group of the same
 * type in place or replaces the whole list. Choosing an item checks the address for delivery: an
 * available saved address is written into the order configuration and the screen closes with Ok,
 * while a searched address opens delivery details. An unavailable address shows a confirmation
 * flyout that can close the screen as Canceled, and an Ok result from a child screen is passed
 * back to this screen's caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Application.Services.UserInteraction;
using WelneRo.Framework.Core.Services.Concurrency;
using WelneRo.Framework.Core.Services.Delivery;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderConfiguration;
using WelneRo.Framework.Core.Services.User;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Presentation.Views.Delivery.DeliveryDetails;
using WelneRo.Framework.Presentation.Views.EmptyState;
using WelneRo.Framework.Presentation.Views.Locations;
using WelneRo.Framework.Presentation.Views.Locations.SelectLocationFlow;
using WelneRo.Framework.Resources;
using WelneRo.Framework.Views;
using Microsoft.Extensions.Logging;
using EmptyStateFactory = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateFactory;
using EmptyStateImage = WelneRo.Framework.Presentation.Views.EmptyState.EmptyStateImage;

namespace WelneRo.Framework.Presentation.Views.Delivery.DeliveryAddressSelection
{
    /// <summary>
    /// Takes LocationsParameters on initialization and returns a SelectLocationFlowResult carrying
    /// the request id, or an empty id when cancelled.
    /// </summary>
    public class DeliveryAddressSelectionViewModel
        : LifecycleViewModelBase<LocationsParameters>,
            ILifecycleViewModelWithResult<SelectLocationFlowResult>, ILifecycleViewModelWithResultHandler,
            IViewModelWithLoadingStatus
    {
        /// <summary>
        /// The quiet period the typeahead stream waits for, so typing "ma" and then "main" within
        /// one second issues a single search for "main".
        /// </summary>
        private const int DelayToAccumulateSearchInputMilliseconds = 1000;

        private readonly IOperationFactory _operationFactory;
        private readonly ILocationsNavigationService _locationsNavigationService;
        private readonly IUserService _userService;
        private readonly IUserInteractionService _userInteractionService;
        private readonly ILocationService _locationService;
        private readonly IGetDeliveryAddressesCommand _getDeliveryAddressesCommand;
        private readonly IGetDeliveryAddressCommand _getDeliveryAddressCommand;
        private readonly IOrderConfigurationContainer _orderConfigurationContainer;
        private readonly ISearchByDeliveryAddressCommand _searchByDeliveryAddressCommand;
        private readonly ILogger _logger;

        /// <summary>
        /// Carries explicit search submissions, which skip the throttle and reach ExecuteSearch at
        /// once.
        /// </summary>
        private readonly BehaviorSubject<string> _searchSubject = new BehaviorSubject<string>(string.Empty);

        /// <summary>
        /// Carries each change of SearchQuery; only values followed by a full second with no
        /// further change pass the throttle.
        /// </summary>
        private readonly BehaviorSubject<string> _searchTypeaheadSubject = new BehaviorSubject<string>(string.Empty);
        private string _requestId;
        private string _searchQuery;
        /// <summary>
        /// The trimmed query most recently sent to the location service, used by SetSearchResult to
        /// discard replies that arrive after a newer search or a reset.
        /// </summary>
        private string _requestedSearchQuery;

        public DeliveryAddressSelectionViewModel(
            IOperationFactory operationFactory,
            ILocationsNavigationService locationsNavigationService,
            IUserService userService,
            IGetDeliveryAddressesCommand getDeliveryAddressesCommand,
            IGetDeliveryAddressCommand getDeliveryAddressCommand,
            ILocationService locationsService,
            ISearchByDeliveryAddressCommand searchByDeliveryAddressCommand,
            IOrderConfigurationContainer orderConfigurationContainer,
            IUserInteractionService userInteractionService,
            ISchedulerProvider schedulerProvider,
            ILoggerFactory loggerFactory
        )
        {
            _operationFactory = operationFactory.NotNull();
            _locationsNavigationService = locationsNavigationService.NotNull();
            _userService = userService.NotNull();
            _locationService = locationsService.NotNull();
            _logger = loggerFactory.NotNull().CreateLogger<DeliveryAddressSelectionViewModel>();
            _getDeliveryAddressesCommand = getDeliveryAddressesCommand.NotNull();
            _getDeliveryAddressCommand = getDeliveryAddressCommand.NotNull();
            _orderConfigurationContainer = orderConfigurationContainer.NotNull();
            _searchByDeliveryAddressCommand = searchByDeliveryAddressCommand.NotNull();

            _userInteractionService = userInteractionService.NotNull();

            // Created once per view model and sent with every typeahead request from this screen,
            // so all searches in one visit share the same session identifier.
            TypeaheadSessionIdentifier = Guid.NewGuid().ToString();

            // Both subjects start with an empty string, so the merged stream first yields "" and
            // ExecuteSearch resets the list. DistinctUntilChanged then drops a value equal to the
            // previous one, so pressing search after the throttle has already emitted the same
            // text starts no second request. Results are handled on the dispatcher because they
            // change bound collections.
            _searchTypeaheadSubject
                .Throttle(TimeSpan.FromMilliseconds(DelayToAccumulateSearchInputMilliseconds))
                .Merge(_searchSubject)
                .DistinctUntilChanged(StringComparer.Ordinal)
                .SubscribeOn(schedulerProvider.TaskPool)
                .ObserveOn(schedulerProvider.Dispatcher)
                .Subscribe(ExecuteSearch);
        }

        public ObservableCollection<ObservableCollection<DeliveryAddressesGroup, IViewModel>> AddressItems { get; } =
            new ObservableCollection<ObservableCollection<DeliveryAddressesGroup, IViewModel>>();

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public Command NavigateBackCommand => CommandProvider.Get(NavigateBack);

        public string SearchQuery
        {
            get => _searchQuery;
            set
            {
                // Only a real change is pushed into the typeahead stream, so setting the same text
                // again neither raises a notification nor restarts the throttle.
                if (!string.Equals(_searchQuery, value, StringComparison.Ordinal))
                {
                    _searchQuery = value;
                    RaisePropertyChanged(nameof(SearchQuery));
                    _searchTypeaheadSubject.OnNext(value);
                }
            }
        }

        private string _completedSearchQuery;

        /// <summary>
        /// The query whose results are currently displayed; ExecuteSearch compares against it
        /// case-insensitively, so "Main St" after "main st" sends no new request.
        /// </summary>
        private string CompletedSearchQuery
        {
            get => _completedSearchQuery;
            set
            {
                if (string.Equals(_completedSearchQuery, value, StringComparison.Ordinal))
                {
                    return;
                }

                _completedSearchQuery = value;
                RaisePropertyChanged(nameof(CompletedSearchQuery));
            }
        }

        public Command SearchCommand => CommandProvider.GetForAsync(SearchAddressesAsync);

        public Command ResetSearchCommand => CommandProvider.Get(ResetSearch);

        public Command<IViewModel> SelectAddressItemCommand =>
            CommandProvider.GetForAsync<IViewModel>(SelectAddressItemAsync);

        private string _title = Strings.DeliveryAddressSelection_Title_Text;

        public string Title
        {
            get => _title;
            private set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }

                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }

        private IReadOnlyCollection<DeliveryAddressInfo> _storedAddresses;

        private IReadOnlyCollection<DeliveryAddressInfo> StoredAddresses
        {
            get => _storedAddresses;
            set
            {
                // Compares by reference, so assigning a new collection with the same contents
                // still counts as a change.
                if (Equals(StoredAddresses, value))
                {
                    return;
                }

                _storedAddresses = value;
                // The reset command is notified as well, since resetting restores the list built
                // from these stored addresses.
                RaisePropertyChanged(nameof(ResetSearchCommand));
                RaisePropertyChanged(nameof(StoredAddresses));
            }
        }

        private string TypeaheadSessionIdentifier { get; }

        private bool _canSearch = true;

        /// <summary>
        /// Set to false while a selected address is being checked, and back to true when that
        /// operation finishes.
        /// </summary>
        public bool CanSearch
        {
            get => _canSearch;
            private set
            {
                if (_canSearch == value)
                {
                    return;
                }

                _canSearch = value;
                RaisePropertyChanged(nameof(CanSearch));
            }
        }

        public override async Task InitializeAsync(LocationsParameters parameters, bool recreated)
        {
            await base.InitializeAsync(parameters, recreated);

            // Stored before loading because selecting a saved address needs it to find and update
            // the order configuration.
            _requestId = parameters.RequestId;
            await InitializeSavedDeliveryAddresses();
        }

        private async Task InitializeSavedDeliveryAddresses()
        {
            // Guests have no saved addresses to fetch and are shown the prompt to enter an address
            // instead.
            var isGuest = await _userService.IsGuestAsync();

            if (!isGuest)
            {
                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(cancellationToken => _getDeliveryAddressesCommand.Invoke(cancellationToken))
                    .OnSuccess(result =>
                    {
                        // Kept so that ResetSearch can rebuild the saved group without fetching
                        // again.
                        StoredAddresses = result;
                        SetSavedDeliveryAddresses(result);
                    })
                    .ExecuteAsync();
            }
            else
            {
                SetEnterAddressesEmptyState();
            }
        }

        private void SetSavedDeliveryAddresses(IReadOnlyCollection<DeliveryAddressInfo> result)
        {
            // A null or empty list falls through to the enter-address prompt, which ResetSearch
            // also relies on when nothing was loaded.
            if (result != null && result.Any())
            {
                var group = new DeliveryAddressesGroup
                {
                    AddressesGroupType = AddressesGroupType.Saved,
                    Title = Strings.DeliveryAddressSelection_SavedAddresses_Text
                };

                var addressItems = result.Select(DeliveryAddressSearchItemViewModel.CreateFromSaved);
                var addressItemsGroup = new ObservableCollection<DeliveryAddressesGroup, IViewModel>(group, addressItems);

                SetAddressItems(addressItemsGroup);
            }
            else
            {
                SetEnterAddressesEmptyState();
            }
        }

        private void SetNoResultsEmptyState(string searchQuery)
        {
            var emptyStateViewModel = EmptyStateFactory.CreateCustom(
                EmptyStateImage.Locations,
                Strings.DeliveryAddressSelection_EmptyState_NoResults_Title,
                string.Format(
                    Strings.DeliveryAddressSelection_EmptyState_NoResults_Description_Format,
                    searchQuery
                )
            );

            // The results header uses the same format as a real result count, filled with 0.
            var title = string.Format(Strings.DeliveryAddressSelection_SearchResults_Format, 0);

            var addressItemsGroup = new ObservableCollection<DeliveryAddressesGroup,IViewModel>(
                new DeliveryAddressesGroup() {AddressesGroupType = AddressesGroupType.SearchResults, Title = title }
            )
            {
                new AddressItemEmptyState(emptyStateViewModel)
            };

            SetAddressItems(addressItemsGroup);
        }

        private void SetEnterAddressesEmptyState()
        {
            var emptyStateViewModel = EmptyStateFactory.CreateCustom(
                EmptyStateImage.None,
                string.Empty,
                Strings.DeliveryAddressSelection_EmptyState_Search_Text
            );

            // The prompt uses group type None, so it never matches the Saved or SearchResults
            // group and replaces the whole list.
            var addressItemsGroup = new ObservableCollection<DeliveryAddressesGroup, IViewModel>(
                new DeliveryAddressesGroup() { AddressesGroupType = AddressesGroupType.None }
            )
            {
                new AddressItemEmptyState(emptyStateViewModel)
            };

            SetAddressItems(addressItemsGroup);
        }

        private void SetAddressItems(ObservableCollection<DeliveryAddressesGroup, IViewModel> items)
        {
            // A group with no items clears the list instead of showing an empty header.
            if (items == null || !items.Any())
            {
                AddressItems.Clear();
                return;
            }

            // A group of the same type is updated in place by replacing its title and items, so
            // successive search results reuse one group object.
            var existItemsGroup = AddressItems.FirstOrDefault(g => g.Key.AddressesGroupType == items.Key.AddressesGroupType);

            if (existItemsGroup != null)
            {
                existItemsGroup.Key.Title = items.Key.Title;
                existItemsGroup.ReplaceWith(items);
            }
            else
            {
                // Otherwise the list becomes just this group. For example, while the Saved group
                // is shown, the first search results replace it, and later results update that
                // SearchResults group.
                AddressItems.ReplaceWith(new[] { items });
            }
        }

        /// <summary>
        /// Async void because it is the Rx subscriber; the operation returned by the factory is
        /// awaited here and nobody awaits this method.
        /// </summary>
        private async void ExecuteSearch(string query)
        {
            // An empty query, the first value of the stream or text cleared by the user, restores
            // the saved addresses.
            if (string.IsNullOrEmpty(query))
            {
                ResetSearch();
            }
            else
            {
                query = query.Trim();
                // Recorded before the duplicate check, so a query that matches the displayed one
                // still becomes the latest and later replies for other text are dropped.
                _requestedSearchQuery = query;

                if (string.Equals(query, CompletedSearchQuery, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                var parameters = new TypeaheadAddressSearchParams(query, TypeaheadSessionIdentifier);

                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(cancellationToken => _locationService.SearchTypeaheadAddressesAsync(parameters, cancellationToken))
                    .OnSuccess(result => SetSearchResult(result, parameters.Input))
                    .ExecuteAsync();
            }
        }

        private async Task SearchAddressesAsync()
        {
            // Sends the current text around the throttle so an explicit search runs immediately;
            // the merged stream still drops it if it equals the previous emitted value.
            _searchSubject.OnNext(SearchQuery);
            await Task.CompletedTask;
        }

        private void ResetSearch()
        {
            // Clearing SearchQuery also pushes "" into the typeahead stream, and clearing the two
            // query fields makes any reply still in flight fail the check in SetSearchResult.
            SearchQuery = string.Empty;
            CompletedSearchQuery = null;
            _requestedSearchQuery = null;
            SetSavedDeliveryAddresses(StoredAddresses);
        }

        private void SetSearchResult(IReadOnlyCollection<AddressInfo> searchResultItems, string searchQuery)
        {
            // A result that arrives after the screen's lifecycle token is cancelled is dropped so
            // a closed screen is not repopulated, and so is one of a search that a newer search or
            // a reset has replaced.
            if (LifecycleCancellationToken.IsCancellationRequested
                || !string.Equals(searchQuery, _requestedSearchQuery, StringComparison.Ordinal))
            {
                return;
            }

            // Recorded only for an accepted reply, so a repeat of this query, in any letter case,
            // is skipped until the search is reset.
            CompletedSearchQuery = searchQuery;

            if (searchResultItems != null && searchResultItems.Any())
            {
                // The header shows the number of results, for example 3 addresses produce the
                // search-results format filled with 3.
                var title = string.Format(Strings.DeliveryAddressSelection_SearchResults_Format, searchResultItems.Count);
                var group = new DeliveryAddressesGroup { AddressesGroupType = AddressesGroupType.SearchResults, Title = title };
                var addressItems = searchResultItems.Select(DeliveryAddressSearchItemViewModel.CreateFromSearchResult);
                var group1 = new ObservableCollection<DeliveryAddressesGroup, IViewModel>(group, addressItems);
                    SetAddressItems(group1);

            }
            else
            {
                SetNoResultsEmptyState(searchQuery);
            }
        }

        private async Task SelectAddressItemAsync(IViewModel addressItem)
        {
            if (addressItem is DeliveryAddressSearchItemViewModel addressSearchItemViewModel)
            {
                // Items built from saved addresses carry an Id; for those, Name is sent as the
                // street part of the check, while search results send FullAddress. City and
                // ZipCode are sent in both cases.
                var isSavedAddress = !string.IsNullOrEmpty(addressSearchItemViewModel.Id);
                var deliveryAddressRequest = isSavedAddress
                    ? new SearchDeliveryAddressRequest(
                        addressSearchItemViewModel.Name,
                        addressSearchItemViewModel.City,
                        addressSearchItemViewModel.ZipCode)
                    : new SearchDeliveryAddressRequest(
                        addressSearchItemViewModel.FullAddress,
                        addressSearchItemViewModel.City,
                        addressSearchItemViewModel.ZipCode);

                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(cancellationToken =>
                        _searchByDeliveryAddressCommand.Invoke(deliveryAddressRequest, cancellationToken))
                    .OnStart(() => CanSearch = false)
                    .OnSuccessAsync((result, cancellationToken) =>
                    {
                        // The screen may have closed while the check was running, and then neither
                        // a navigation nor a flyout should follow.
                        if (LifecycleCancellationToken.IsCancellationRequested)
                        {
                            return Task.CompletedTask;
                        }

                        return isSavedAddress
                                ? OnSavedDeliveryAddressCheckCompletionAsync(result, addressSearchItemViewModel)
                                : OnDeliveryAddressSearchCompletionAsync(result, addressSearchItemViewModel);
                    })
                    .OnFinish(() => CanSearch = true)
                    .ExecuteAsync(LifecycleCancellationToken);
            }
        }

        private async Task OnSavedDeliveryAddressCheckCompletionAsync
            (SearchDeliveryAddressResponse deliveryAddressResponse, DeliveryAddressSearchItemViewModel addressItem)
        {
            // A null response counts as not available and leads to the flyout.
            var isAvailableForDelivery = deliveryAddressResponse?.IsAvailableForDelivery ?? false;

            if (isAvailableForDelivery)
            {
                // Without a request id there is no order configuration to update, and an available
                // saved address then neither closes the screen nor reports a result.
                if (!string.IsNullOrEmpty(_requestId))
                {
                    // Fetches the configuration for this request, creating an empty one if none
                    // exists yet, and fills in dispatch mode, the delivery address and the serving
                    // location before storing it back.
                    var orderConfiguration =
                        await _orderConfigurationContainer.GetOrCreateValueAsync(
                            _requestId, () => new OrderConfiguration());

                    orderConfiguration.RequestId = _requestId;
                    orderConfiguration.DeliveryInfo.DeliveryMode = DeliveryMode.Dispatch;

                    var deliveryAddress = new DeliveryAddress
                    {
                        City = addressItem.City,
                        StreetAddress = addressItem.Name,
                        Building = addressItem.Building,
                        ZipCode = addressItem.ZipCode,
                        Apartment = addressItem.Apartment,
                        Floor = addressItem.Floor
                    };

                    orderConfiguration.DeliveryInfo.DispatchInfo = new DispatchInfo(deliveryAddress);

                    // The first location able to deliver the address becomes the order's location.
                    var locationInfo = deliveryAddressResponse.LocationsToDeliverFrom.FirstOrDefault().LocationInfo;
                    orderConfiguration.LocationId = locationInfo.LocationId;
                    orderConfiguration.LocationName = locationInfo.Name;
                    orderConfiguration.LocationAddress = locationInfo.Address;

                    await _orderConfigurationContainer.SetValueAsync(_requestId, orderConfiguration);

                    // Returns Ok with the request id to the caller, which can read the updated
                    // configuration by that id.
                    SetResult(ResultCode.Ok, new SelectLocationFlowResult(_requestId));
                }
            }
            else
            {
                var description = string.Format(Strings.DeliveryUnavailable_Description_Format, addressItem.FullAddress);

                // Returns true when the user confirms, which closes the screen as cancelled;
                // otherwise the user stays here to choose another address.
                var isNeedToClose = await _userInteractionService.ShowConfirmationFlyoutAsync(
                       Strings.DeliveryUnavailable_Title_Text,
                       description,
                       Strings.DeliveryUnavailable_GoPickUp_Text,
                       Strings.DeliveryUnavailable_ChangeAddress_Text,
                       Strings.DeliveryUnavailable_Warning_Text);

                if (isNeedToClose)
                {
                    NavigateBack();
                }
            }
        }

        private async Task OnDeliveryAddressSearchCompletionAsync(SearchDeliveryAddressResponse deliveryAddressResponse, DeliveryAddressSearchItemViewModel addressItem)
        {
            var isAvailableForDelivery = deliveryAddressResponse?.IsAvailableForDelivery ?? false;

            if (isAvailableForDelivery)
            {
                // The first location able to deliver is passed to delivery details together with
                // the address the user picked.
                var locationInfo = deliveryAddressResponse.LocationsToDeliverFrom.FirstOrDefault().LocationInfo;

                // A coordinate that fails to parse is left at 0.
                double.TryParse(locationInfo.Latitude, out var latitude);
                double.TryParse(locationInfo.Longitude, out var longitude);

                var deliveryDetailsParameters = new DeliveryDetailsParameters(
                    _requestId, locationInfo.LocationId, locationInfo.Name, locationInfo.Address, addressItem.FullAddress, latitude, longitude
                    ,addressItem.City,addressItem.ZipCode);

                // The details screen's result comes back through HandleResult.
                _locationsNavigationService.NavigateToDeliveryDetails(this, deliveryDetailsParameters);
            }
            else
            {
                var description = string.Format(
                    Strings.DeliveryUnavailable_Description_Format,
                    addressItem.FullAddress
                );

                var isNeedToClose = await _userInteractionService.ShowConfirmationFlyoutAsync(
                    Strings.DeliveryUnavailable_Title_Text,
                    description,
                    Strings.DeliveryUnavailable_GoPickUp_Text,
                    Strings.DeliveryUnavailable_ChangeAddress_Text,
                    Strings.DeliveryUnavailable_Warning_Text);

                if (isNeedToClose)
                {
                    NavigateBack();
                }
            }
        }

        private void NavigateBack()
        {
            // Cancelling reports an empty request id rather than the one from the parameters.
            SetResult(ResultCode.Canceled, new SelectLocationFlowResult(string.Empty));
        }

        public void SetResult(ResultCode resultCode, SelectLocationFlowResult result)
        {
            _locationsNavigationService.NavigateBack(this, resultCode, result);
        }

        public void HandleResult(ResultCode resultCode, Result result)
        {
            // Only an Ok result from a child screen closes this one, passing that child's result
            // to this screen's caller; any other code leaves this screen open.
            if (resultCode == ResultCode.Ok && result is SelectLocationFlowResult selectLocationFlowResult)
            {
                SetResult(resultCode, selectLocationFlowResult);
            }
        }
    }
}
