/*
 * Supplies the checkout view of the current order, preferring the copy held in the checkout order
 * container and otherwise loading it from the retrieval service. The cached copy is used only when
 * it was fetched at the same instant as the order in the order repository and has not expired,
 * which ties the two stores together. If a load finds the order missing on the server, a new order
 * is created from the ordering state and the exception is rethrown.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class GetCheckoutOrderCommand : IGetCheckoutOrderCommand
    {
        private readonly IOrderRetrievalService _orderRetrievalService;
        private readonly IOrderRepository _orderRepository;
        private readonly ICheckoutOrderContainer _checkoutOrderContainer;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public GetCheckoutOrderCommand(IOrderRetrievalService orderRetrievalService, IOrderRepository orderRepository,
                                       ICheckoutOrderContainer checkoutOrderContainer, IOrderService orderService,
                                       IOrderingStateService orderingStateService)
        {
            _orderRetrievalService = orderRetrievalService.NotNull();
            _orderRepository = orderRepository.NotNull();
            _checkoutOrderContainer = checkoutOrderContainer.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();

        }

        public async Task<CheckoutOrder> InvokeAsync(bool validate, CancellationToken cancellationToken = default, bool preferFromCache = true)
        {
            CheckoutOrder? checkoutOrder = null;
            // With preferFromCache set to false the container is skipped and the checkout is
            // always loaded again.
            if (preferFromCache)
            {
                checkoutOrder = await GetCheckoutOrderFromMemoryAsync(cancellationToken).ConfigureAwait(false);
            }

            // A cache miss, a stale copy or a mismatch all come back as null here and fall through
            // to the load.
            if (checkoutOrder is null)
            {
                checkoutOrder = await GetCheckoutOrderAsync(validate, cancellationToken).ConfigureAwait(false);
            }

            return checkoutOrder;
        }

        private async Task<CheckoutOrder> GetCheckoutOrderAsync(bool validate, CancellationToken cancellationToken = default)
        {
            var order = await _orderRepository.GetOrderAsync();
            // A repository with no order, or an order without an Id, throws before the try block,
            // so this case never creates a new order below.
            if (order?.Id == null)
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                var result = await _orderRetrievalService.GetOrderCheckoutAsync(order.Id, validate, cancellationToken)
                                                         .ConfigureAwait(false);
                return result;
            }
            catch (OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                                               .ConfigureAwait(false);

                // The new order takes its location and delivery details from the ordering state,
                // not from the repository order read above.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                      .Create()
                      .CreateOrderAsync(createOrderRequest, cancellationToken)
                      .ConfigureAwait(false);
                // Rethrowing keeps the failure visible to the caller after the new order exists.
                throw;
            }
        }

        private async Task<CheckoutOrder?> GetCheckoutOrderFromMemoryAsync(CancellationToken cancellationToken = default)
        {
            CheckoutOrder? result = null;
            var order = await _orderRepository
                        .GetOrderAsync()
                        .ConfigureAwait(false);
            var checkoutOrder = await
                _checkoutOrderContainer
                    .GetCheckoutOrderAsync()
                    .ConfigureAwait(false);
            // Both stores are read before the token is checked, so a cancelled call still performs
            // those reads.
            cancellationToken.ThrowIfCancellationRequested();

            // Matching FetchedAt values tie the cached checkout to the same fetch of the
            // repository order. A newer repository order makes the cached copy unusable even if it
            // has not expired.
            if (order != null &&
                        checkoutOrder?.Order?.FetchedAt == order.FetchedAt &&
                        !IsExpired(checkoutOrder.Order))
            {
                result = checkoutOrder;
            }

            return result;
        }
        private bool IsExpired(Models.Order order)
        {
            return order.FetchedAt.ToUniversalTime() + AppConstants.Constants.Order.ExpirationTime < System.DateTime.UtcNow;
        }
    }
}
