/*
 * Searches for delivering stores by handing the request straight to the delivery service and
 * returning its response. The command adds no validation, paging or error mapping, and it awaits
 * without resuming on the caller's synchronization context.
 */
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Delivery
{
    public class SearchByDeliveryAddressCommand : ISearchByDeliveryAddressCommand
    {
        private readonly IDeliveryService _deliveryService;

        public SearchByDeliveryAddressCommand(IDeliveryService deliveryService)
        {
            _deliveryService = deliveryService;
        }

        public async Task<SearchDeliveryAddressResponse> Invoke(SearchDeliveryAddressRequest searchDeliveryAddressRequest, CancellationToken cancellationToken = default)
        {
            return await _deliveryService.SearchByDeliveryAddressAsync(searchDeliveryAddressRequest, cancellationToken).ConfigureAwait(
                continueOnCapturedContext: false);
        }
    }
}
