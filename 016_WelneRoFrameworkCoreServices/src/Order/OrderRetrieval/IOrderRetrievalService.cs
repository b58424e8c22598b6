using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderRetrieval
{
    /// <summary>
    /// Service-level checkout retrieval without custom headers; set validate to include validation
    /// info.
    /// </summary>
    public interface IOrderRetrievalService
    {
        /// <summary>
        /// Retrieves order with all information about order checkout.
        /// </summary>
        /// <param name="orderId">Order identity.</param>
        /// <param name="validate">Defines whether or not to include validation info into the response.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<CheckoutOrder> GetOrderCheckoutAsync(string orderId, bool validate, CancellationToken cancellationToken = default);
    }
}
