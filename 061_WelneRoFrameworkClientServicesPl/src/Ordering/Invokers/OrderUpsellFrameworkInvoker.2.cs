/*
 * Fetches upsell items for an order through the injected framework client's ordering service, then
 * converts each returned model into the framework's UpsellItem with the ToFramework mapper. The
 * optional custom headers and the cancellation token pass to the service call unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.OrderUpsell;
using WelneRo.Framework.Ordering.Upsells;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public class OrderUpsellFrameworkInvoker : IOrderUpsellPlatformInvoker
    {
        private IFrameworkClient _frameworkClient;

        public OrderUpsellFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient.NotNull();
        }

        public async Task<IReadOnlyCollection<UpsellItem>> CallGetUpsellsAsync(GetUpsellsRequest request,
                                                                               Dictionary<string, List<string>> customHeaders = null,
                                                                               CancellationToken cancellationToken = default)
        {
            // Only the order id is taken from the request. ConfigureAwait(false) lets the rest of
            // the method run without returning to the caller's synchronization context.
            var result = await _frameworkClient.OrderingService.GetUpsellsAsync(request.OrderId, customHeaders, cancellationToken).ConfigureAwait(false);
            // A null service result returns null, not an empty list.
            return result?.Select(
                                item =>
                                {
                                    return item.ToFramework();
                                })
                          .ToList();
        }
    }
}
