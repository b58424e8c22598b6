/*
 * Adds upsell items to an order by sending the whole request as the body, along with its OrderId.
 * The reply is converted into a nullable CheckoutOrder.
 */
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderUpSell;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers
{
    public class OrderUpSellFrameworkInvoker : IOrderUpSellPlatformInvoker
    {
        private IFrameworkClient _frameworkClient;

        public OrderUpSellFrameworkInvoker(IFrameworkClient platformClient)
        {
            _frameworkClient = platformClient.NotNull();
        }

        public async Task<CheckoutOrder?> CallAddUpSellsAsync(AddUpSellRequest request, CancellationToken cancellationToken = default)
        {
            var order = await _frameworkClient.OrderingService.AddUpSellsAsync(
                request.OrderId,
                request,
                cancellationToken).ConfigureAwait(false);

            // The null-conditional call returns null when the service replies with null instead of
            // mapping it, so callers must handle a null result.
            var convertedOrder = order?.ToFramework();

            return convertedOrder;
        }
    }
}
