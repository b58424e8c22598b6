using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Lower-level rebuild for an explicit cart identity.
    /// </summary>
    public interface IRebuildCartInvoker
    {
        /// <summary>
        /// Recreates cart with actual allocation of delivery order and checks products, locations and deliver modes in cart.
        /// Also it updates store and delivery mode if set.
        /// </summary>
        /// <param name="cartId">Cart identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        /// <returns>Rebuild cart result.</returns>
        Task<CartRebuildResult> InvokeAsync(string cartId, CancellationToken cancellationToken = default);
    }
}
