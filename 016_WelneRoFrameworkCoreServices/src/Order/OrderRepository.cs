/*
 * Persists the current order and the user's wanted pickup time in the user context store, and
 * exposes order changes as a shared stream. Setting, clearing, a context change or a
 * feature-toggle change each push a value into a subject, and OrderChanged merges that subject
 * with a single load from the store. A stored order with Dispatch delivery is treated as absent
 * while dispatch is disabled, both when loaded and when toggles change. Before saving a new order,
 * SetOrderAsync copies suggested-sell flags from the stored order onto matching products.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.UserContext;
using WelneRo.Framework.FeatureToggles;

namespace WelneRo.Framework.Core.Services.Order
{
    public class OrderRepository : IOrderRepository
    {
        private const string OrderIdentifier = "CurrentOrderIdentifier_v2";

        private const string UserPickupTimeWantedIdentifier = "UserPickupTimeWantedIdentifier";

        private readonly IFeatureTogglesService _featureTogglesService;

        private readonly IDisposable _featureTogglesConfigurationChangedSubscription;

        private readonly IDisposable _userContextSubscription;

        /// <summary>
        /// Initially null; ShouldResetOrder(null) is false, so a toggle change before any order is
        /// set publishes nothing.
        /// </summary>
        private readonly BehaviorSubject<Models.Order> _orderModeSubject = new BehaviorSubject<Models.Order>(null);

        public OrderRepository(IFeatureTogglesService featureTogglesService, IUserContextContainer userContextContainer)
        {
            _featureTogglesService = featureTogglesService;
            UserContextContainer = userContextContainer;

            _featureTogglesConfigurationChangedSubscription = featureTogglesService.ConfigurationChanged.Subscribe(OnFeatureTogglesConfigurationChanged);
            _userContextSubscription = userContextContainer.ContextChanged.Subscribe(OnContextChanged);

            // We need to call `Replay` + `RefCount` because otherwise each new subscription will spawn another request to IUserContextContainer
            OrderChanged = _orderModeSubject
                .Merge(Observable.FromAsync(GetOrderAsync).OnErrorResumeNext(Observable.Return<Models.Order>(null)))
                .Replay(1)
                .RefCount();
        }

        /// <summary>
        /// Subscribers see null, then the loaded order, then each pushed value. Unlike the checkout
        /// container, a failed load emits null here instead of nothing.
        /// </summary>
        public IObservable<Models.Order> OrderChanged { get; }

        protected IUserContextContainer UserContextContainer { get; }

        /// <summary>
        /// A hidden dispatch order is only reported as null; the stored entry itself is left in
        /// place.
        /// </summary>
        public async Task<Models.Order> GetOrderAsync()
        {
            var order = await UserContextContainer.GetDataAsync<Models.Order>(OrderIdentifier).ConfigureAwait(false);
            if (ShouldResetOrder(order))
            {
                return null;
            }
            
            return order;
        }
        
        public async Task<UserPickupTimeWanted> GetUserPickupTimeWantedAsync()
        {
            return await UserContextContainer.GetDataAsync<UserPickupTimeWanted>(UserPickupTimeWantedIdentifier).ConfigureAwait(false);
        }

        public async Task SetOrderAsync(Models.Order order)
        {
            // Must run before the write, because it reads the previously stored order, which the
            // write replaces.
            await UpdateSuggestedSellInfo(order);
            await UserContextContainer.SetDataAsync(OrderIdentifier, order).ConfigureAwait(false);
            
            _orderModeSubject.OnNext(order);
        }
        
        private async Task UpdateSuggestedSellInfo(Models.Order newOrder)
        {
            if (newOrder == null)
            {
                return;
            }
            
            // Goes through GetOrderAsync, so an old dispatch order hidden by the toggle
            // contributes no flags.
            var oldOrder = await GetOrderAsync();
            if (oldOrder == null)
            {
                return;
            }

            foreach (var oldProduct in oldOrder.Products)
            {
                if (!oldProduct.ContainsSuggestedSellKey())
                {
                    continue;
                }
                
                // Products are paired by CartProductId, taking the first match. Example: an old
                // product "A" with isSuggestedSell "True" and a new product "A" without the key
                // gets "True"; a new product "B" is untouched.
                var product = newOrder.Products.FirstOrDefault(x => x.CartProductId == oldProduct.CartProductId);
                if (product == null)
                {
                    continue;
                }
                
                product.TryUpdateSuggestedSellAttribute(oldProduct);
            }
        }

        /// <summary>
        /// Only stores the value; nothing is published to OrderChanged.
        /// </summary>
        public async Task SetUserPickupTimeWantedAsync(UserPickupTimeWanted timeWanted)
        {
            await UserContextContainer.SetDataAsync(UserPickupTimeWantedIdentifier, timeWanted).ConfigureAwait(false);
        }

        private void OnFeatureTogglesConfigurationChanged(System.Reactive.Unit value)
        {
            // Pushes null only when the current order has just become hidden, so other orders are
            // not republished.
            if (_orderModeSubject.TryGetValue(out var currentOrder) && ShouldResetOrder(currentOrder))
            {
                _orderModeSubject.OnNext(null);
            }
        }
        
        private void OnContextChanged(System.Reactive.Unit obj)
        {
            // Reset order on context change
            _orderModeSubject.OnNext(null);
        }
        
        private bool ShouldResetOrder(Models.Order order)
        {
            // A null order or null DeliveryInfo gives a null mode, which never equals Dispatch, so
            // the result is false.
            return order?.DeliveryInfo?.DeliveryMode == DeliveryMode.Dispatch && !_featureTogglesService.IsDispatchEnabled();
        }

        /// <summary>
        /// Removes only the order entry; the wanted pickup time stays stored.
        /// </summary>
        public async Task CleanUpAsync()
        {
            await UserContextContainer.RemoveAsync(OrderIdentifier);
            
            _orderModeSubject.OnNext(null);
        }
    }
}
