using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    /// <summary>
    /// Lower-level invoker for rewards; both calls return the checkout view of the order, not the
    /// plain order model.
    /// </summary>
    public interface IOrderRewardsPlatformInvoker
    {
        /// <summary>
        /// Applies the Reward for an order.
        /// </summary>
        /// <param name="request">Cart identity, Reward Type and Redemption identities.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<CheckoutOrder> SetOrderRewardAsync(SetOrderRewardRequest request, CancellationToken cancellationToken = default);

        /// <summary>
        /// Removes the Reward from an order.
        /// </summary>
        /// <param name="request">Cart identity and Redemption identity.</param>
        /// <param name="cancellationToken">Cancellation token.</param>
        Task<CheckoutOrder> RemoveOrderRewardAsync(RemoveOrderRewardRequest request, CancellationToken cancellationToken = default);
    }
}
