/*
 * Immutable request to apply a reward to an order; both ids go through Guard.NotEmpty before being
 * stored, and OrderRewardsService logs them on failure.
 */
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    public class SetOrderRewardRequest
    {
        public SetOrderRewardRequest(string orderId, string rewardId)
        {
            Guard.NotEmpty(orderId, nameof(orderId));
            Guard.NotEmpty(rewardId, nameof(rewardId));

            OrderId = orderId;
            RewardId = rewardId;
        }

        public string OrderId { get; }
        public string RewardId { get; }
    }
}
