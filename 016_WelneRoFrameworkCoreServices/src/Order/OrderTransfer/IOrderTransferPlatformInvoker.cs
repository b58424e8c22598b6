using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Lower-level transfer invoker; it does not touch ordering state.
    /// </summary>
    public interface IOrderTransferPlatformInvoker
    {
        /// <summary>
        /// Starts to transfer an order.
        /// </summary>
        /// <param name="request">Parameters for specific transfer event.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<OrderTransferResult> TransferOrderAsync(TransferOrderRequest request, CancellationToken cancellationToken = default);
    }
}
