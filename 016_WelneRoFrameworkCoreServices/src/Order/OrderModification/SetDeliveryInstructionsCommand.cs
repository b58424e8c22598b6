/*
 * Writes delivery instructions onto the current order's dispatch address, sends the changed
 * delivery info through ISetDeliveryInfoCommand, and returns the order that command gives back.
 * The order comes from the repository rather than from the request, which holds only the
 * instruction text.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Core.Resources;
using WelneRo.Framework.Core.Services.Locations;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderTransfer;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class SetDeliveryInstructionsCommand : ISetDeliveryInstructionsCommand
    {
        private readonly IOrderRepository _orderRepository;
        private readonly OrderTransfer.ISetDeliveryInfoCommand _setDeliveryInfoCommand;

        public SetDeliveryInstructionsCommand(IOrderRepository orderRepository, OrderTransfer.ISetDeliveryInfoCommand setDeliveryInfoCommand)
        {
            _orderRepository = orderRepository;
            _setDeliveryInfoCommand = setDeliveryInfoCommand;
        }

        public async Task<Models.Order> InvokeAsync(SetDeliveryInstructionsRequest request, CancellationToken cancellationToken = default)
        {
            var order = await _orderRepository.GetOrderAsync().ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            // With no stored order there is nothing to change.
            if (order == null)
            {
                throw new OrderNotFoundException(Strings.Exception_Invalid_Order);
            }
            // Only a dispatch order that has dispatch info has an address to write to; every other
            // order ends in the InvalidOperationException below.
            if (order.DeliveryMode.Equals(DeliveryMode.Dispatch) && order.DeliveryInfo.DispatchInfo != null)
            {
                var newDeliveryInfo = order.DeliveryInfo;
                // The request's text replaces whatever the address held, including when the text
                // is null, and that delivery info is then sent under the order's own id.
                newDeliveryInfo.DispatchInfo.DeliveryAddress.SpecialInstructions = request.DeliveryInstructions;
                var transferOrderInfoRequest = new SetDeliveryInfoRequest(
                    order.Id,
                    newDeliveryInfo
                );
                return await _setDeliveryInfoCommand.InvokeAsync(transferOrderInfoRequest, cancellationToken).ConfigureAwait(false);
            }
            else
            {
                throw new InvalidOperationException("Delivery mode is not set to dispatch");
            }
        }
    }
}
