using WelneRo.Framework.Core.Services.Order.Models;
using System.Threading;
using System.Threading.Tasks;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    /// <summary>
    /// Service-level reward apply and remove; both return a CheckoutOrder so totals can be reread
    /// after the change.
    /// </summary>
    public interface IOrderRewardsService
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
