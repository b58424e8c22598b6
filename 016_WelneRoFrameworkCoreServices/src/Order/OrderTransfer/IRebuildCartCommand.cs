using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderTransfer
{
    /// <summary>
    /// Rebuilds the current cart; it takes no cart identity, unlike the invoker.
    /// </summary>
    public interface IRebuildCartCommand
    {
        /// <summary>
        /// Checks products, locations and deliver modes in cart. Also it updates store and delivery mode if set.
        /// </summary>
        Task<CartRebuildResult> InvokeAsync(CancellationToken cancellationToken = default);
    }
}
