/*
 * Two commands wrap calls on the order service's transfer part and add a recovery step. When the
 * service reports OrderNotFoundException, a new order is created from the stored ordering state's
 * location and delivery info, and the exception is then rethrown. The caller still sees the
 * failure, but a fresh order now exists. OrderTransferCommand moves a given order to a location,
 * and RebuildCartCommand rebuilds the cart whose id is kept in the ordering state.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class OrderTransferCommand : IOrderTransferCommand
    {
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public OrderTransferCommand(IOrderService orderService, IOrderingStateService orderingStateService)
        {
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<OrderTransferResult> InvokeAsync(
            TransferOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            // These checks sit outside the try, so an OrderNotFoundException thrown for a blank id
            // is not caught below and creates no replacement order.
            if (string.IsNullOrWhiteSpace(request.OrderId))
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }

            // Zero is treated as no location; any other value, negative ones included, is passed
            // on to the service.
            if (request.LocationId == 0)
            {
                throw new BasketTransferException(Strings.Exception_Generic_Message);
            }

            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderService.OrderTransfer()
                    .TransferOrderAsync(request, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                // The ordering state is read only on this failure path; its LocationId must be
                // set, because NotNull is applied before Value is read.
                var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);

                var createOrderRequest = new CreateOrderRequest(
                    orderingState.LocationId.NotNull().Value,
                    orderingState.DeliveryInfo
                );
                await _orderService.Create().CreateOrderAsync(createOrderRequest, cancellationToken).ConfigureAwait(false);
                
                // Rethrowing after the new order is created keeps the original failure visible; if
                // CreateOrderAsync itself throws, that exception replaces it.
                throw;
            }
        }
    }

    public class RebuildCartCommand : IRebuildCartCommand
    {
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public RebuildCartCommand(IOrderService orderService, IOrderingStateService orderingStateService)
        {
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<CartRebuildResult> InvokeAsync(CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();

            var orderingState = await _orderingStateService.GetValueAsync().ConfigureAwait(false);
            // The id is passed on without a check here; only an OrderNotFoundException from the
            // service triggers the recovery below, and any other exception reaches the caller
            // unchanged.
            var cartId = orderingState.OrderId;

            try
            {
                return await _orderService.OrderTransfer()
                    .RebuildCartAsync(cartId, cancellationToken)
                    .ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                var createOrderRequest = new CreateOrderRequest(
                    orderingState.LocationId.NotNull().Value,
                    orderingState.DeliveryInfo
                );
                await _orderService.Create().CreateOrderAsync(createOrderRequest, cancellationToken).ConfigureAwait(false);

                throw;
            }
        }
    }
}
