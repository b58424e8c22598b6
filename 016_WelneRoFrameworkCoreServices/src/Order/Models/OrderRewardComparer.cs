/*
 * Treats two rewards as equal when they share an Id and have the same applied state, so the same
 * reward applied and not applied counts as two entries.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderRewardComparer : IEqualityComparer<OrderReward>
    {
        public bool Equals(OrderReward x, OrderReward y)
        {
            return x.Id == y.Id && x.IsApplied == y.IsApplied;
        }

        public int GetHashCode(OrderReward orderReward)
        {
            // Uses the same two fields as Equals; Id must be non-null here.
            return orderReward.Id.GetHashCode() + orderReward.IsApplied.GetHashCode();
        }
    }
}
