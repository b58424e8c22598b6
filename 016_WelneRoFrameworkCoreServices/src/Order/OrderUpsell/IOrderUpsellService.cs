using WelneRo.Framework.Ordering.Upsells;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderUpsell
{
    /// <summary>
    /// Service-level upsell retrieval without custom headers.
    /// </summary>
    public interface IOrderUpsellService
    {
        /// <summary>
        /// Retrieves a collection of upsells for cart.
        /// </summary>
        /// <param name="request">Request params.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<IReadOnlyCollection<UpsellItem>> GetUpsellsAsync(GetUpsellsRequest request, CancellationToken cancellationToken = default);
    }
}
