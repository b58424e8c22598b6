/*
 * Tips service pairing a read of the TipsConfig with a write that applies a SetTipsRequest; both
 * calls are asynchronous and cancellable.
 */
using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    public interface IOrderTipsService
    {
        /// <summary>
        /// Retrieves list of tips.
        /// </summary>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<TipsConfig> GetTipsConfigAsync(CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Applies the tip in the request and resolves to the resulting Models.Order.
        /// </summary>
        Task<Models.Order> SetTipsAsync(SetTipsRequest request, CancellationToken cancellationToken = default);
    }
}
