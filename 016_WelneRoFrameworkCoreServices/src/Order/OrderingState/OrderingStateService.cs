/*
 * Publishes the current ordering state as an observable and answers one-off queries for it. The
 * constructor combines the repository's order and the default order mode parameters into one
 * stream, whose latest value is held by a BehaviorSubject seeded with an empty default state. An
 * order, when present, takes precedence over the order mode, which in turn takes precedence over
 * the default. EnsureOrderConfigurationAsync applies the same precedence by reading both sources
 * directly. Its overload can seed the order mode from a fallback location when no location is
 * known.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Core.Services.Order.OrderingState
{
    public class OrderingStateService : IOrderingStateService
    {
        private static readonly OrderingState _defaultOrderingState = new OrderingState();

        /// <summary>
        /// Seeded with the default state, so subscribers and GetValueAsync see a value before
        /// either source has emitted.
        /// </summary>
        private readonly BehaviorSubject<OrderingState> _orderingStateSubject =
            new BehaviorSubject<OrderingState>(_defaultOrderingState);

        private readonly IOrderRepository _orderRepository;
        private readonly IDefaultOrderModeContainer _defaultOrderModeContainer;
        private readonly ILocationService _locationService;
        private IDisposable _subscription;

        public OrderingStateService(
            IOrderRepository orderRepository,
            IDefaultOrderModeContainer defaultOrderModeContainer,
            ILocationService locationService)
        {
            orderRepository.NotNull();
            defaultOrderModeContainer.NotNull();

            _orderRepository = orderRepository;
            _defaultOrderModeContainer = defaultOrderModeContainer;
            _locationService = locationService;

            // The leading null lets CombineLatest emit before this source does; null means the
            // source contributes nothing.
            var defaultOrderModeModel = Observable.Merge(
                Observable.Return<OrderingState>(null),
                _defaultOrderModeContainer.DefaultOrderModeChanged.Select(MapOrderModeParams));

            var orderModel = Observable.Merge(
                Observable.Return<OrderingState>(null),
                _orderRepository.OrderChanged.Select(MapOrderModel));

            // Each combination is (default, mode state, order state), and the last non-null one
            // wins. Example: mode params set but no order gives (default, mode, null), so the mode
            // state is published; once an order arrives, its state replaces it.
            var resultStream = Observable.CombineLatest(
                    Observable.Return(_defaultOrderingState),
                    defaultOrderModeModel,
                    orderModel)
                .Select(item => item.LastOrDefault(x => x != null))
                .DistinctUntilChanged();

            _subscription = resultStream
                .Subscribe(_orderingStateSubject);
        }

        /// <inheritdoc />
        public IObservable<OrderingState> OrderingStateChanged => _orderingStateSubject.AsObservable();

        /// <summary>
        /// On a non-null order, Products and RestaurantInfo are dereferenced. A null order maps to
        /// null, so the combiner falls back to the mode state.
        /// </summary>
        private static OrderingState MapOrderModel(Models.Order order)
        {
            if (order == null)
            {
                return null;
            }

            return new OrderingState
            {
                OrderId = order.Id,
                ProductsCount = order.Products.Count,
                LocationId = order.RestaurantInfo.LocationId,
                ExternalLocationId = order.RestaurantInfo.ExternalId,
                LocationName = order.RestaurantInfo.Name,
                LocationAddress = order.RestaurantInfo.Address,
                DeliveryInfo = order.DeliveryInfo,
                SupportedDeliveryModes = order.RestaurantInfo.SupportedDeliveryModes
            };
        }

        private static OrderingState MapOrderModeParams(OrderModeParams orderParams)
        {
            if (orderParams == null)
            {
                return null;
            }

            return new OrderingState
            {
                LocationId = orderParams.LocationId,
                ExternalLocationId = orderParams.ExternalLocationId,
                LocationName = orderParams.LocationName,
                LocationAddress = orderParams.LocationAddress,
                DeliveryInfo = orderParams.DeliveryInfo,
                SupportedDeliveryModes = orderParams.SupportedDeliveryModes
            };
        }

        /// <inheritdoc />
        public Task<OrderingState> GetValueAsync()
        {
            _orderingStateSubject.TryGetValue(out var result);
            return Task.FromResult(result);
        }

        /// <inheritdoc />
        public async Task<OrderingState> EnsureOrderConfigurationAsync()
        {
            // Never returns null: a missing order falls back to the mode params, and missing
            // params fall back to the default state.
            var state = MapOrderModel(await _orderRepository.GetOrderAsync());
            state ??= MapOrderModeParams(await _defaultOrderModeContainer.GetAsync());
            state ??= _defaultOrderingState;

            return state;
        }

        /// <inheritdoc />
        public async Task<OrderingState> EnsureOrderConfigurationAsync(
            Locations.DeliveryMode fallbackDeliveryMode,
            long fallbackLocationId)
        {
            var orderingState = await EnsureOrderConfigurationAsync();

            // The fallback applies only when no location is known and the caller supplies a
            // delivery mode other than Unspecified together with a non-zero location id. Otherwise
            // the state above is returned as is.
            if (orderingState?.LocationId == null
                && fallbackDeliveryMode != null && fallbackDeliveryMode != Locations.DeliveryMode.Unspecified 
                && fallbackLocationId != 0)
            {
                // Example: fallback id 42 with a specified mode fetches location 42, saves its
                // details with that mode as the default order mode, and returns the state mapped
                // from them.
                var location = await _locationService.GetLocationByIdAsync(fallbackLocationId);

                var orderParameters = new OrderModeParams
                {
                    LocationId = location.LocationInfo.LocationId,
                    ExternalLocationId = location.LocationInfo.ExternalId,
                    LocationName = location.LocationInfo.Name,
                    LocationAddress = location.LocationInfo.Address,
                    DeliveryInfo = new Models.DeliveryInfo(deliveryMode: fallbackDeliveryMode)
                };
                var request = new SetOrderModeParamsRequest(orderParameters);
                await _defaultOrderModeContainer.SetAsync(request.Params).ConfigureAwait(false);

                orderingState = MapOrderModeParams(orderParameters);
            }

            return orderingState;
        }

        public async Task CleanUpAsync()
        {
            // The repository is cleaned up before the order mode container, one after the other.
            await _orderRepository.CleanUpAsync();
            await _defaultOrderModeContainer.CleanUpAsync();
        }
    }
}
