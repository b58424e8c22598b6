/*
 * Returns every delivery address the delivery service reports, passing only the cancellation
 * token. Nothing is filtered or cached here, service exceptions propagate unchanged, and the await
 * does not resume on the caller's synchronization context.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class GetDeliveryAddressesCommand : IGetDeliveryAddressesCommand
    {
        private readonly IDeliveryService _deliveryService;

        public GetDeliveryAddressesCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<IReadOnlyCollection<DeliveryAddressInfo>> Invoke(CancellationToken cancellationToken = default)
        {
            return await _deliveryService.GetDeliveryAddressesAsync(cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
