/*
 * Moves an order to another location or delivery setup by building a CartTransfer body and calling
 * the transfer endpoint with the order id. The reply is mapped by OrderTransferMapper into a core
 * OrderTransferResult.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderTransfer
{
    public class OrderTransferFrameworkInvoker : IOrderTransferPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderTransferFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<OrderTransferResult> TransferOrderAsync(
            TransferOrderRequest request,
            CancellationToken cancellationToken = default)
        {
            // LocationId becomes RestaurantId in the API body, the same renaming used when a cart
            // is created, while DeliveryInfo is passed through unchanged.
            var transferRequest = new CartTransfer
            {
                RestaurantId = request.LocationId,
                DeliveryInfo = request.DeliveryInfo,
            };

            var transferOrderResult = await _frameworkClient
                .OrderingService
                .TransferCartAsync(request.OrderId, transferRequest, cancellationToken)
                .ConfigureAwait(false);

            return OrderTransferMapper.ToDomain(transferOrderResult);
        }
    }
}
