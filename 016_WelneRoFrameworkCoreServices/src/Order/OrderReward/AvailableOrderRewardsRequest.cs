/*
 * Immutable request naming the order whose available rewards are wanted; the order id goes through
 * Guard.NotEmpty before it is stored.
 */
using WelneRo.Framework.Infrastructure.Utils;

namespace WelneRo.Framework.Core.Services.Order.OrderReward
{
    public class AvailableOrderRewardsRequest
    {
        public AvailableOrderRewardsRequest(string orderId)
        {
            Guard.NotEmpty(orderId, nameof(orderId));

            OrderId = orderId;
        }

        public string OrderId { get; }
    }
}
