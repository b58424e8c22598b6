using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Service-level transfer, delivery info and cart rebuild operations.
    /// </summary>
    public interface IOrderTransferService
    {
        /// <summary>
        /// Starts to transfer an order. This command finds current order in ordering state and transfers it to destination.
        /// Also, this command clears ordering state if order transfer require cleaning.
        /// </summary>
        Task<OrderTransferResult> TransferOrderAsync(TransferOrderRequest request, CancellationToken cancellationToken = default);
        
        /// <summary>
        /// Sets delivery info for delivery order.
        /// </summary>
        Task<Models.Order> SetDeliveryInfoAsync(SetDeliveryInfoRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Recreates cart for specified or current cart identity.
        /// </summary>
        /// <param name="cartId">Cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Result of cart recreation.</returns>
        Task<CartRebuildResult> RebuildCartAsync(string cartId, CancellationToken cancellationToken = default);
    }
}
