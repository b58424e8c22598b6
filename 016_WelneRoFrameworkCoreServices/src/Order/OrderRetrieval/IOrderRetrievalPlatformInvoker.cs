using WelneRo.Framework.Core.Services.Order.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    /// <summary>
    /// Lower-level checkout retrieval; it accepts custom HTTP headers, which the service-level call
    /// does not expose.
    /// </summary>
    public interface IOrderRetrievalPlatformInvoker
    {
        /// <summary>
        /// Retrieves order with all information about order checkout.
        /// </summary>
        /// <param name="orderId">Order identity.</param>
        /// <param name="validate">Defines whether or not to include validation info into the response.</param>
        /// <param name="customHeaders">Custom HTTP-headers.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<CheckoutOrder> GetOrderCheckoutAsync(string orderId, bool validate, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);
    }
}
