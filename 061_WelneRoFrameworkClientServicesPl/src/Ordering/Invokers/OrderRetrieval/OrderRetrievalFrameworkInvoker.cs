/*
 * Fetches the checkout view of an order from the ordering service, passing the order id and
 * validate flag through. The reply is mapped with OrderCheckoutMapper into a nullable core
 * CheckoutOrder.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using FlexiMvvm;

using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Core.Services.Order.OrderRetrieval;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Invokers.OrderRetrieval
{
    public class OrderRetrievalFrameworkInvoker : IOrderRetrievalPlatformInvoker
    {
        private readonly IFrameworkClient _frameworkClient;

        public OrderRetrievalFrameworkInvoker(IFrameworkClient frameworkClient)
        {
            _frameworkClient = frameworkClient.NotNull();
        }

        public async Task<CheckoutOrder?> GetOrderCheckoutAsync(
            string orderId,
            bool validate,
            Dictionary<string, List<string>> customHeaders = null,
            CancellationToken cancellationToken = default)
        {
            // Only orderId and validate go to the service; the token lets the caller abort the
            // request while it is in flight.
            var apiOrderCheckoutResult = await _frameworkClient
                .OrderingService
                .GetCheckoutInfoAsync(orderId, validate, cancellationToken)
                .ConfigureAwait(false);

            var checkoutResult = OrderCheckoutMapper.ToFramework(apiOrderCheckoutResult);

            return checkoutResult;
        }
    }
}
