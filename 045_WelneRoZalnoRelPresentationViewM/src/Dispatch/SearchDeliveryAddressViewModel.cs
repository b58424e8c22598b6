/*
 * Lets a user pick a delivery address, either from saved addresses or by searching. Typed text is
 * debounced before each search. Choosing an address looks up stores for it, and the next step
 * depends on the result and the address's origin. If no store is found, the flow goes to the
 * address-outside screen. A new address goes to the additional delivery info screen. A saved
 * address sets the order options directly and closes the flow. An Ok result returned by a child
 * screen is passed back up through SetResult. Load and search failures are swallowed and surface
 * as empty lists.
 */
using WelneRo.ZalnoRel.Application.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DynamicData;
using FlexiMvvm.Commands;
using FlexiMvvm.Operations;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Logging;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Domain.OrderOptions;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using WelneRo.ZalnoRel.Infrastructure.Analytics;
using WelneRo.ZalnoRel.Infrastructure.Analytics.Extensions;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public partial class SearchDeliveryAddressViewModel : LifecycleViewModel, ILifecycleViewModelWithResult<OrderOptionResult>, ILifecycleViewModelWithResultHandler, IViewModelWithLoadingStatus
    {
        /// <summary>
        /// Debounce interval in milliseconds for Task.Delay. A search starts only after the query
        /// has stayed unchanged across one full delay.
        /// </summary>
        private const int DelayToAccumulateSearchInput = 1000;

        /// <summary>
        /// A new GUID is created once per view model instance, and the same token is sent with
        /// every address search made by this instance.
        /// </summary>
        private readonly string _sessionToken;

        private readonly IOperationFactory _operationFactory;
        private readonly ILocationService _locationService;
        private readonly IDispatchFlowNavigationService _navigationService;
        private readonly IOrderOptionsService _orderOptionsService;

        private string _searchQuery;

        /// <summary>
        /// Lets only one debounce loop run at a time. Later keystrokes just update _searchQuery and
        /// return, and the running loop picks up the newest value.
        /// </summary>
        private bool _isAlreadyWaitingInput;

        private bool _isSavedItemsAvailable;
        private bool _isSearchResultItemsAvailable;
        private string _addressNotFoundErrorDescription;
        private bool _isInitialStateAvailable;
        private bool _isSearching;

        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public SearchDeliveryAddressViewModel(
            IOperationFactory operationFactory,
            ILocationService locationService,
            IDispatchFlowNavigationService navigationService,
            IOrderOptionsService orderOptionsService)
        {
            _operationFactory = operationFactory;
            _locationService = locationService;
            _navigationService = navigationService;
            _orderOptionsService = orderOptionsService;

            SavedItems = new ObservableCollection<SearchDeliveryAddressItemViewModel>();
            SearchResultItems = new ObservableCollection<SearchDeliveryAddressItemViewModel>();

            _sessionToken = Guid.NewGuid().ToString();
        }

        public Command BackCommand => CommandProvider.Get(TryNavigateBack);

        public Command<SearchDeliveryAddressItemViewModel> ItemSelectedCommand =>
            CommandProvider.GetForAsync<SearchDeliveryAddressItemViewModel>(ItemSelectedAsync);

        public bool IsSavedItemsAvailable
        {
            get => _isSavedItemsAvailable;
            private set
            {
                if (_isSavedItemsAvailable == value)
                {
                    return;
                }

                _isSavedItemsAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSearchResultItemsAvailable
        {
            get => _isSearchResultItemsAvailable;
            private set
            {
                if (_isSearchResultItemsAvailable == value)
                {
                    return;
                }

                _isSearchResultItemsAvailable = value;
                RaisePropertyChanged();
            }
        }

        public string AddressNotFoundErrorDescription
        {
            get => _addressNotFoundErrorDescription;
            private set
            {
                if (string.Equals(_addressNotFoundErrorDescription, value, StringComparison.Ordinal))
                {
                    return;
                }

                _addressNotFoundErrorDescription = value;
                RaisePropertyChanged();
            }
        }

        public bool IsInitialStateAvailable
        {
            get => _isInitialStateAvailable;
            private set
            {
                if (_isInitialStateAvailable == value)
                {
                    return;
                }

                _isInitialStateAvailable = value;
                RaisePropertyChanged();
            }
        }

        public bool IsSearching
        {
            get => _isSearching;
            private set
            {
                if (_isSearching == value)
                {
                    return;
                }

                _isSearching = value;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<SearchDeliveryAddressItemViewModel> SearchResultItems { get; }

        public ObservableCollection<SearchDeliveryAddressItemViewModel> SavedItems { get; }

        public Command<string> SearchTextChangedCommand =>
            CommandProvider.GetForAsync<string>(SearchTextChanged);

        /// <summary>
        /// IsLoading is set by hand around loading the saved addresses. A failed load leaves
        /// SavedItems empty, so the initial-state view shows instead.
        /// </summary>
        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);

            ActivityIndicatorViewModel.IsLoading = true;

            SavedItems.AddRange(await LoadSavedItemsAsync());

            UpdateIsInitialState();

            ActivityIndicatorViewModel.IsLoading = false;
        }

        /// <summary>
        /// With an empty query, exactly one of the two flags is true: the saved list if it has any
        /// entries, otherwise the initial state. With text present, both are false.
        /// </summary>
        private void UpdateIsInitialState()
        {
            IsSavedItemsAvailable = string.IsNullOrEmpty(_searchQuery) && SavedItems.Any();
            IsInitialStateAvailable = string.IsNullOrEmpty(_searchQuery) && !IsSavedItemsAvailable;
        }

        private async Task SearchTextChanged(string searchQuery)
        {
            _searchQuery = searchQuery;

            UpdateIsInitialState();

            // Clearing the text resets results immediately, without waiting for the debounce
            // delay.
            if (string.IsNullOrEmpty(searchQuery))
            {
                IsSearchResultItemsAvailable = false;
                AddressNotFoundErrorDescription = null;
                SearchResultItems.Clear();
                return;
            }

            if (_isAlreadyWaitingInput)
            {
                return;
            }

            _isAlreadyWaitingInput = true;

            // Starting with an empty string forces at least one delay. Example: the user types
            // "ab" at 0 s and "abc" at 0.4 s. At 1 s, "ab" differs from "abc", so the loop waits
            // again. At 2 s the query is unchanged, so the loop exits and "abc" is searched.
            string tempQuery = string.Empty;

            while (tempQuery != _searchQuery)
            {
                tempQuery = _searchQuery;
                await Task.Delay(DelayToAccumulateSearchInput);
            }

            _isAlreadyWaitingInput = false;

            // The text may have been cleared during the wait. In that case the empty-query branch
            // has already reset the results, so no search is made.
            if (string.IsNullOrEmpty(_searchQuery))
            {
                return;
            }

            IsSearching = true;

            ObservableCollection<SearchDeliveryAddressItemViewModel> searchItems = await GetSearchItemsAsync(_searchQuery);

            IsSearching = false;

            // The flag was reset before the search, so typing during the request starts a new
            // debounce loop. If the query changed meanwhile, these results are stale and are
            // dropped, leaving the newer search to fill the list.
            if (tempQuery != _searchQuery)
            {
                return;
            }

            SearchResultItems.Clear();
            SearchResultItems.AddRange(searchItems);

            IsSearchResultItemsAvailable = searchItems.Any();

            // An empty result, including one caused by a failed search, shows the not-found
            // message formatted with the query.
            AddressNotFoundErrorDescription = IsSearchResultItemsAvailable
                ? null
                : string.Format(Strings.Delivery_Address_Not_Found_Description, _searchQuery);
        }

        /// <summary>
        /// Errors are marked handled, so a failed request returns an empty collection instead of
        /// surfacing an error.
        /// </summary>
        private async Task<ObservableCollection<SearchDeliveryAddressItemViewModel>> GetSearchItemsAsync(
            string query)
        {
            IList<DispatchAddressSearchInfo> result = new List<DispatchAddressSearchInfo>();

            await _operationFactory
                .Create(this)
                .WithExpressionAsync(async token =>
                    await _locationService.SearchAddressAsync(query, _sessionToken, token).ConfigureAwait(false))
                .OnSuccess(addressInfos => { result = addressInfos; })
                .OnError<Exception>(error => { error.Handled = true; })
                .ExecuteAsync();

            return new ObservableCollection<SearchDeliveryAddressItemViewModel>(
                result.Select(m => new SearchDeliveryAddressItemViewModel(m)));
        }

        /// <summary>
        /// Uses the same error-swallowing pattern as GetSearchItemsAsync. A failure yields an empty
        /// sequence of saved items.
        /// </summary>
        private async Task<IEnumerable<SearchDeliveryAddressItemViewModel>> LoadSavedItemsAsync()
        {
            IEnumerable<AddressInfo> result = new List<AddressInfo>();

            await _operationFactory
                .Create(this)
                .WithExpressionAsync(async token => await _locationService.GetDispatchAddressesAsync(token))
                .OnSuccess(addressInfos => { result = addressInfos; })
                .OnError<Exception>(error => { error.Handled = true; })
                .ExecuteAsync();

            return new ObservableCollection<SearchDeliveryAddressItemViewModel>(result
                .Select(m => new SearchDeliveryAddressItemViewModel(m)));
        }

        /// <summary>
        /// Looks up stores for the chosen address and takes the first one. A null or empty result
        /// means no store serves the address, so the user is sent to the address-outside screen
        /// with a null store. Both outcomes are tracked with the address's city and ZIP code.
        /// </summary>
        private async Task ItemSelectedAsync(SearchDeliveryAddressItemViewModel selectedItem)
        {
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(token =>
                    _locationService.SearchByDeliveryAddressAsync(
                        AddressInfoMapper.MapToDispatchAddressSearchInfo(selectedItem.Model),
                        token))
                .OnSuccessAsync(async (result, token) =>
                {
                    StoreShortInfo store = result?.FirstOrDefault();

                    if (store != null)
                    {
                        await ChooseStoreAsync(selectedItem, store);
                        TrackDeliveryInformation(selectedItem.Model.City, selectedItem.Model.ZipCode, success: true);
                    }
                    else
                    {
                        _navigationService.NavigateToAddressOutside(
                            this,
                            new DeliveryInfoParameters(selectedItem.Model, null));
                        TrackDeliveryInformation(selectedItem.Model.City, selectedItem.Model.ZipCode, success: false);
                    }
                })
                .ExecuteAsync();
        }

        /// <summary>
        /// The chosen item is matched against SavedItems with ==. An item from the search results
        /// therefore goes on to the additional delivery info screen. A saved address skips that
        /// screen: order options are set for the store and the flow closes with Ok.
        /// </summary>
        private async Task ChooseStoreAsync(SearchDeliveryAddressItemViewModel selectedItem, StoreShortInfo store)
        {
            if (SavedItems.FirstOrDefault(x => x == selectedItem) == null)
            {
                _navigationService.NavigateToAdditionalDeliveryInfo(
                    this,
                    new DeliveryInfoParameters(selectedItem.Model, store));
            }
            else
            {
                await _operationFactory
                    .Create(this)
                    .WithLoadingNotification(delay: 700)
                    .WithExpressionAsync(async token =>
                        await _orderOptionsService.SetOrderOptionsAsync(store.Id, selectedItem.Model))
                    .OnSuccess(() =>
                        _navigationService.CloseFlow(this, ResultCode.Ok, new OrderOptionResult()))
                    .ExecuteAsync();
            }
        }

        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
            _navigationService.NavigateBack(this, resultCode, result);
        }

        /// <summary>
        /// Only Ok results from child screens are forwarded, and the cast requires that result to
        /// be an OrderOptionResult. A cancelled child screen leaves the user on this search screen.
        /// </summary>
        public void HandleResult(ResultCode resultCode, Result result)
        {
            if (resultCode == ResultCode.Ok)
            {
                SetResult(resultCode, (OrderOptionResult)result);
            }
        }

        /// <summary>
        /// Back is ignored while the activity indicator reports loading, for example during
        /// InitializeAsync.
        /// </summary>
        private void TryNavigateBack()
        {
            if (!ActivityIndicatorViewModel.IsLoading)
            {
                _navigationService.NavigateBack(this, ResultCode.Canceled);
            }
        }

        private void TrackDeliveryInformation(string city, string zip, bool success)
        {
            Analytics.Current.TrackDeliveryInformation(city, zip, success);
        }

        private void TrackSearchResult(bool isResultEmpty)
        {
            Analytics.Current.TrackAddressSearchResult(isResultEmpty);
        }
    }
}
