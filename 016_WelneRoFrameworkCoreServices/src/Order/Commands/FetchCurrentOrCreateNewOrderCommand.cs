/*
 * Returns the order the app is working on, taking it from the order repository while it is still
 * fresh and otherwise refreshing or replacing it through the order service. A missing cached order
 * leads to a new order built from the default order mode. An expired order, or any request with
 * ForceUpdate set, is reloaded through checkout retrieval, and if that reload cannot find the
 * order, a new order is created at the same location. FetchOrCreateCurrentOrderRequest carries the
 * two switches that steer this path.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.AppConstants;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public sealed class FetchCurrentOrCreateNewOrderCommand : IFetchCurrentOrCreateNewOrderCommand
    {
        private readonly IDefaultOrderModeContainer _defaultOrderModeContainer;
        private readonly IOrderRepository _orderRepository;
        private readonly IOrderService _orderService;

        public FetchCurrentOrCreateNewOrderCommand(IOrderService orderService, IOrderRepository orderRepository,
            IDefaultOrderModeContainer defaultOrderModeContainer)
        {
            _defaultOrderModeContainer = defaultOrderModeContainer.NotNull();
            _orderService = orderService.NotNull();
            _orderRepository = orderRepository.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(FetchOrCreateCurrentOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            var order = await _orderRepository.GetOrderAsync()
                                              .ConfigureAwait(false);

            // Cancellation is checked only after the repository read, so that read always runs.
            cancellationToken.ThrowIfCancellationRequested();

            if (order is null || IsExpired(order) || request.ForceUpdate)
            {
                if (order == null)
                {
                    var orderModeParams = await _defaultOrderModeContainer.GetAsync()
                        .ConfigureAwait(false);

                    // Without default order mode parameters there is nothing to build a new order
                    // from, so the call fails with OrderCanNotBeCreatedException.
                    if (orderModeParams is null)
                    {
                        throw new OrderCanNotBeCreatedException(Strings.Exception_CreateOrder_Failed);
                    }

                    order = await _orderService.Create()
                                               .CreateOrderAsync(new CreateOrderRequest(orderModeParams.LocationId, orderModeParams.DeliveryInfo), cancellationToken)
                                               .ConfigureAwait(false);
                }
                else
                {
                    try
                    {
                        var checkoutOrder = await _orderService.Retrieve()
                                                               .GetOrderCheckoutAsync(order.Id, request.Validate, cancellationToken)
                                                               .ConfigureAwait(false);
                        // Only the order part of the checkout result is kept and returned.
                        order = checkoutOrder.Order;
                    }
                    catch (OrderNotFoundException)
                    {
                            order = await _orderService.Create()
                                                       .CreateOrderAsync(new CreateOrderRequest(order.RestaurantInfo.LocationId, order.DeliveryInfo), cancellationToken)
                                                       .ConfigureAwait(false);
                    }
                }
            }

            return order;
        }

        private bool IsExpired(Models.Order order)
        {
            // An order counts as expired when its fetch time, converted to UTC, plus
            // Constants.Order.ExpirationTime lies before now. For an order fetched at 10:00 UTC,
            // the check turns true only once UtcNow passes 10:00 plus that span, because the
            // comparison is strict.
            return order.FetchedAt.ToUniversalTime() + Constants.Order.ExpirationTime < DateTime.UtcNow;
        }
    }
    public class FetchOrCreateCurrentOrderRequest
    {
        public bool ForceUpdate { get; set; }

        public bool Validate { get; set; }
    }
}
