/*
 * Command object that forwards a new-address request and the cancellation token to the delivery
 * service, returning the address the service reports.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class CreateDeliveryAddressCommand : ICreateDeliveryAddressCommand
    {
        private readonly IDeliveryService _deliveryService;

        public CreateDeliveryAddressCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<DeliveryAddressInfo> Invoke(AddUpdateDeliveryAddressInfo addAddressRequest, CancellationToken cancellationToken = default)
        {
            // Adds no checks of its own. Service exceptions propagate unchanged, and the
            // continuation does not return to the caller's context.
            return await _deliveryService.CreateDeliveryAddressAsync(addAddressRequest, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
