/*
 * Checkout data: the cart, its up-sell groups and the available cart rewards.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public interface ICheckoutInfo
    {
        ICart Cart { get; set; }
        IUpSellGroups UpSellGroups { get; set; }
        IList<ICartReward> AvailableRewards { get; set; }
    }
}
