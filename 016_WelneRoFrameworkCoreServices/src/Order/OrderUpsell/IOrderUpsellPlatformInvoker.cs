using WelneRo.Framework.Ordering.Upsells;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    /// <summary>
    /// Lower-level upsell invoker; it accepts custom HTTP headers.
    /// </summary>
    public interface IOrderUpsellPlatformInvoker
    {
        /// <summary>
        /// Retrieves a collection of upsells for cart.
        /// </summary>
        /// <param name="request">Request params.</param>
        /// <param name="customHeaders">Custom HTTP-headers.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<IReadOnlyCollection<UpsellItem>> CallGetUpsellsAsync(GetUpsellsRequest request, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default);
    }
}
