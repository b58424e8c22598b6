using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.ZalnoRel.Application.Services.Order.OrderUpsell;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    /// <summary>
    /// <see cref="IOrderUpsellPlatformInvoker"/>
    /// </summary>
    /// <remarks>
    /// Invoke the V1 GetUpsells edge
    /// </remarks>
    public interface IOrderUpsellPlatformInvoker
    {
        /// <summary>
        /// CallGetUpsellsAsync
        /// </summary>
        Task<IReadOnlyCollection<UpsellItem>> CallGetUpsellsAsync(
            GetUpsellsRequest request,
            Dictionary<string, List<string>>? customHeaders = null,
            CancellationToken cancellationToken = default(CancellationToken)
        );
    }
}
