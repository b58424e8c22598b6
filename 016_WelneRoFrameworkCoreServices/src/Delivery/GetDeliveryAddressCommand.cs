/*
 * Fetches one delivery address by handing the request and token to the delivery service unchanged.
 * Nothing is validated, any exception from the service reaches the caller as thrown, and the await
 * does not resume on the caller's context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class GetDeliveryAddressCommand : IGetDeliveryAddressCommand
    {
        private readonly IDeliveryService _deliveryService;

        public GetDeliveryAddressCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<DeliveryAddressInfo> Invoke(GetAddressRequest request, CancellationToken cancellationToken = default)
        {
            return await _deliveryService.GetDeliveryAddressAsync(request, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
