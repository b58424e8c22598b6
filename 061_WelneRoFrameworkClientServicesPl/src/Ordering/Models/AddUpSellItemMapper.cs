/*
 * Builds a platform upsell request of the caller's chosen type from a framework AddUpSellItem,
 * copying its product ID and quantity unchanged.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class AddUpSellItemMapper
    {
        public static T ToPlatform<T>(this AddUpSellItem addUpSellItem) where T : IAddUpSellItem, new()
        {
            return new T
            {
                ProductId = addUpSellItem.ProductId,
                Quantity = addUpSellItem.Quantity
            };
        }
    }
}
