/*
 * Command that passes a delete request and the token to the delivery service and returns the
 * address collection the service reports.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class DeleteDeliveryAddressCommand : IDeleteDeliveryAddressCommand
    {
        private readonly IDeliveryService _deliveryService;

        public DeleteDeliveryAddressCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> Invoke(DeleteAddressRequest deleteAddressRequest, CancellationToken cancellationToken = default)
        {
            // Errors from the service propagate unchanged; the command adds no handling.
            return await _deliveryService.DeleteDeliveryAddressAsync(deleteAddressRequest, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
