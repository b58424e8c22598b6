/*
 * Moves whatever order the repository currently holds to another location. It turns a
 * TransferCurrentOrderRequest into a TransferOrderRequest and hands it to the injected
 * IOrderTransferCommand. When no current order exists, it returns NothingToTransfer without
 * calling the inner command.
 */
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    public class CurrentOrderTransferCommand : ICurrentOrderTransferCommand
    {
        private readonly IOrderRepository _orderRepository;
        private readonly IOrderTransferCommand _orderTransferCommand;

        public CurrentOrderTransferCommand(
            IOrderRepository orderRepository,
            IOrderTransferCommand orderTransferCommand
        )
        {
            _orderRepository = orderRepository;
            _orderTransferCommand = orderTransferCommand;
        }

        public async Task<OrderTransferResult> InvokeAsync(
            TransferCurrentOrderRequest request,
            CancellationToken cancellationToken = default
        )
        {
            var currentOrder = await _orderRepository.GetOrderAsync().ConfigureAwait(false);

            if (currentOrder == null)
            {
                return new OrderTransferResult
                {
                    Result = TransferCartResult.NothingToTransfer
                };
            }

            // Cancellation is checked only after the repository read, so a token that is already
            // cancelled still lets that read run once.
            cancellationToken.ThrowIfCancellationRequested();

            // A request built with only a location id has a null DeliveryInfo, so the current
            // order's delivery info is reused instead.
            var transferRequest = new TransferOrderRequest(
                currentOrder.Id,
                request.LocationId,
                request.DeliveryInfo ?? currentOrder.DeliveryInfo);

            return await _orderTransferCommand
                .InvokeAsync(transferRequest, cancellationToken)
                .ConfigureAwait(false);
        }
    }
}
