/*
 * Groups an order, the rewards available for it and its tip settings into one value for checkout.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class CheckoutOrderModel
    {
        public OrderModel Order { get; set; }

        public IList<RewardModel> AvailableRewards { get; set; }

        public TipsModel Tips { get; set; }
    }
}
