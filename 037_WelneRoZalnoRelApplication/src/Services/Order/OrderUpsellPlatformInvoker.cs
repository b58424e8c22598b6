/*
 * Fetches upsell suggestions for an order from the platform recommendation service and converts
 * each returned item into a framework UpsellItem.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell;
using WelneRo.ZalnoRel.Platform.Client.Services;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    public class OrderUpsellPlatformInvoker : IOrderUpsellPlatformInvoker
    {
        private readonly IPlatformClient _platformClient;

        public OrderUpsellPlatformInvoker(IPlatformClient platformClient)
        {
            _platformClient = platformClient;
        }

        public async Task<IReadOnlyCollection<UpsellItem>> CallGetUpsellsAsync(
            GetUpsellsRequest request,
            Dictionary<string, List<string>> customHeaders = null,
            CancellationToken cancellationToken = default(CancellationToken))
        {                
            // Optional headers and the cancellation token go straight to the platform call;
            // ConfigureAwait(false) lets the rest of the method run without the caller's
            // synchronization context.
            var result = await _platformClient.RecommendationService.GetRecommendationWithHttpMessagesAsync(request.OrderId, customHeaders, cancellationToken).ConfigureAwait(false);
            // Materialized into a list, so the caller gets the items in the service's order and
            // the mapping is not repeated on each enumeration.
            return result.Body.Select(item => item.ToFramework()).ToList();
        }
    }
}
