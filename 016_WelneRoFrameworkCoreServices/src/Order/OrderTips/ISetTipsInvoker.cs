using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTips
{
    /// <summary>
    /// Lower-level tip invoker; it takes the cart identity and tip value as separate arguments
    /// rather than a request.
    /// </summary>
    public interface ISetTipsInvoker
    {
        /// <summary>
        /// Adds or removes tip to/from cart.
        /// </summary>
        /// <param name="cartId">Cart identity.</param>
        /// <param name="value">Tip value to apply.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<Models.Order> SetTipsAsync(string cartId, SetTips value, CancellationToken cancellationToken = default);
    }
}
