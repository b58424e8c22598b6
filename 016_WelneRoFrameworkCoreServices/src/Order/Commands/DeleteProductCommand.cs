/*
 * Deletes a product from the current order through the product modification service. If that
 * service reports the order as missing, it creates a new order from the stored ordering state and
 * then lets the same exception reach the caller. The ordering state supplies the location and
 * delivery details for the new order, so it must hold a location at that point.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderCreation;
using WelneRo.Framework.Core.Services.Order.OrderingState;
using WelneRo.Framework.Core.Services.Order.OrderModification;

namespace WelneRo.Framework.Core.Services.Order.Commands
{
    public class DeleteProductCommand : IDeleteProductCommand
    {
        private readonly IOrderProductsModificationService _orderProductsModificationService;
        private readonly IOrderService _orderService;
        private readonly IOrderingStateService _orderingStateService;

        public DeleteProductCommand(IOrderProductsModificationService orderProductsModificationService,
            IOrderService orderService, IOrderingStateService orderingStateService)
        {
            _orderProductsModificationService = orderProductsModificationService.NotNull();
            _orderService = orderService.NotNull();
            _orderingStateService = orderingStateService.NotNull();
        }

        public async Task<Models.Order> InvokeAsync(DeleteProductRequest request,
            CancellationToken cancellationToken = default)
        {
            // A cancelled token stops the call before any service is reached.
            cancellationToken.ThrowIfCancellationRequested();

            try
            {
                return await _orderProductsModificationService.DeleteProductAsync(request, cancellationToken)
                                                              .ConfigureAwait(false);
            }
            catch (OrderNotFoundException)
            {
                var orderingState = await _orderingStateService.GetValueAsync()
                                                               .ConfigureAwait(false);

                // LocationId goes through NotNull() before .Value is read, and DeliveryInfo is
                // passed on as it is.
                var createOrderRequest = new CreateOrderRequest(orderingState.LocationId.NotNull().Value, orderingState.DeliveryInfo);

                await _orderService
                    .Create()
                    .CreateOrderAsync(createOrderRequest, cancellationToken)
                    .ConfigureAwait(false);
                // The bare throw rethrows the original OrderNotFoundException with its stack
                // trace, so the delete still counts as failed even though a new order now exists.
                throw;
            }
        }
    }
}
