/*
 * Lists the stores that can serve the current delivery address and lets the user pick one.
 * InitializeAsync starts the search without awaiting it. The search runs as an operation with a
 * delayed loading notification, and on success it replaces Stores with a single group of results.
 * Picking a store saves it, together with the current address, to the order options service, and
 * SetResult then closes the whole dispatch flow with Ok. Back closes the flow as canceled, while a
 * non-Ok SetResult steps back only one screen.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.Framework.Operations;
using WelneRo.Framework.Views;
using WelneRo.ZalnoRel.Application.Services.Location;
using WelneRo.ZalnoRel.Application.Services.User.Mappers;
using WelneRo.ZalnoRel.Common.Resources;
using WelneRo.ZalnoRel.Presentation.Navigation;
using WelneRo.ZalnoRel.Presentation.Shared;
using WelneRo.ZalnoRel.Presentation.ViewModels.Map;
using WelneRo.ZalnoRel.Presentation.ViewModels.LocationBar;
using FlexiMvvm.Collections;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Operations;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Dispatch
{
    public class ChangeDeliveryStoreViewModel : LifecycleViewModel, IViewModelWithLoadingStatus, ILifecycleViewModelWithResult<OrderOptionResult>
    {
        private readonly IOperationFactory _operationFactory;
        private readonly INavigationService _navigationService;
        private readonly IDispatchFlowNavigationService _dispatchNavigationService;
        private readonly IOrderOptionsService _orderOptionsService;
        private readonly Application.Services.Location.ILocationService _locationService;
        /// <summary>
        /// Holds the fallback content copied into Stores before a search and when a search returns
        /// null. It is created empty in the constructor.
        /// </summary>
        private readonly List<Presentation.Shared.Grouping<LocationsGroup, StoreInfoViewModel>> _initialStores;
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        public ChangeDeliveryStoreViewModel(
            IOperationFactory operationFactory,
            INavigationService navigationService,
            IDispatchFlowNavigationService dispatchNavigationService,
            IOrderOptionsService orderOptionsService,
            Application.Services.Location.ILocationService locationService)
        {
            _operationFactory = operationFactory;
            _navigationService = navigationService;
            _dispatchNavigationService = dispatchNavigationService;
            _orderOptionsService = orderOptionsService;
            _locationService = locationService;
            Stores = new ObservableCollection<IGrouping<LocationsGroup, StoreInfoViewModel>>();

            _initialStores = new List<Presentation.Shared.Grouping<LocationsGroup, StoreInfoViewModel>>();
            TitleText = Strings.ChangeDeliveryStore_Title_Text;
        }

        public string TitleText { get; }
        public ObservableCollection<IGrouping<LocationsGroup, StoreInfoViewModel>> Stores { get; }

        public Command BackCommand => CommandProvider.Get(() => 
        {
            _dispatchNavigationService.CloseFlow(this, ResultCode.Canceled);
        });
        public Command<StoreInfoViewModel> SetSelectedStoreCommand => CommandProvider.GetForAsync<StoreInfoViewModel>(SetSelectedStore);

        public override async Task InitializeAsync(bool recreated)
        {
            await base.InitializeAsync(recreated);
            // FireAndForget lets initialization finish while the search is still running, so the
            // screen appears before results arrive.
            UpdateStoresAsync().FireAndForget();
        }

        /// <summary>
        /// Ok ends the entire flow and passes the result along. Any other code, such as Canceled,
        /// returns to the previous screen instead.
        /// </summary>
        public void SetResult(ResultCode resultCode, OrderOptionResult result)
        {
            if (resultCode == ResultCode.Ok)
            {
                _dispatchNavigationService.CloseFlow(this, resultCode, result);
                return;
            }
            _dispatchNavigationService.NavigateBack(this, resultCode, result);
        }

        private async Task UpdateStoresAsync()
        {
            // Clears results left from an earlier search before the new request starts.
            SetEmptyResultList();

            var address = _orderOptionsService.OrderOptions.AddressInfo;

            // The loading notification is held back by the 700 delay. On success the returned
            // stores go to the overload below.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(ct => _locationService.SearchByDeliveryAddressAsync(address.MapToDispatchAddressSearchInfo(), ct))
                .OnSuccess(UpdateStoresAsync)
                .ExecuteAsync();
        }

        private void UpdateStoresAsync(IEnumerable<StoreShortInfo> searchResult)
        {
            // A null result is treated as no search and restores the fallback list. An empty
            // sequence still produces a group whose title and Count show zero.
            if (searchResult != null)
            {
                var resultListTemp = searchResult.Select(CreateStoreViewModel).ToList();
                // The localized format is filled with the count, so three stores give Count 3 and
                // a title containing 3.
                var locationsGroup = new LocationsGroup
                {
                    Title = string.Format(Strings.Change_DeliveryStore_SearchResult_Title, resultListTemp.Count),
                    Count = resultListTemp.Count,
                    Type = LocationGroupType.SearchResults
                };

                // Clear followed by Add leaves exactly one group in Stores.
                Stores.Clear();
                Stores.Add(new Presentation.Shared.Grouping<LocationsGroup, StoreInfoViewModel>(resultListTemp, locationsGroup));
            }
            else
            {
                SetEmptyResultList();
            }
        }

        private void SetEmptyResultList()
        {
            Stores.Clear();
            Stores.AddRange(_initialStores);
        }

        private StoreInfoViewModel CreateStoreViewModel(StoreShortInfo storeShortInfo)
        {
            // Search results are never marked as favorites, and their distance is treated as not
            // faulted.
            return new StoreInfoViewModel(storeShortInfo)
            {
                IsFavorite = false,
                IsDistanceFaulted = false
            };
        }

        private async Task SetSelectedStore(StoreInfoViewModel info)
        {
            // Saves the store id together with the address already held in the order options. Only
            // on success does SetResult receive Ok with an empty OrderOptionResult, which closes
            // the flow.
            await _operationFactory
                .Create(this)
                .WithLoadingNotification(delay: 700)
                .WithExpressionAsync(ct => _orderOptionsService.SetOrderOptionsAsync(info.Id, _orderOptionsService.OrderOptions.AddressInfo))
                .OnSuccess(_ => SetResult(ResultCode.Ok, new OrderOptionResult()))
                .ExecuteAsync();
        }
    }
}
