/*
 * Assembles a framework CheckoutOrder from platform checkout info. It converts the cart, each
 * available reward through RewardMapper and the up-sell groups through UpSellMapper.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class OrderCheckoutMapper
    {
        public static CheckoutOrder ToFramework(this ICheckoutInfo model)
        {
            if (model is null)
            {
                return null;
            }

            // Missing rewards or up-sell groups leave those properties null, because the
            // null-forgiving operator only silences the compiler warning.
            var checkoutOrder = new CheckoutOrder
            {
                Order = model.Cart.ToFramework(),
                OrderRewards = model.AvailableRewards?.Select(x => x.ToFramework()).ToList()!,
                UpSellGroups = model.UpSellGroups?.ToFramework()
            };

            return checkoutOrder;
        }
    }
}
