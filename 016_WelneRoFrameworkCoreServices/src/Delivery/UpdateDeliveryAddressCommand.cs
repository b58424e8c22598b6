/*
 * Updates a delivery address by forwarding the id-and-details request to the delivery service and
 * returning the address it gives back. No checks or error mapping happen here, and the await does
 * not resume on the caller's context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class UpdateDeliveryAddressCommand : IUpdateDeliveryAddressCommand
    {
        private readonly IDeliveryService _deliveryService;

        public UpdateDeliveryAddressCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<DeliveryAddressInfo> Invoke(UpdateDeliveryAddressRequest updateAddressRequest, CancellationToken cancellationToken = default)
        {
            return await _deliveryService.UpdateDeliveryAddressAsync(updateAddressRequest, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
