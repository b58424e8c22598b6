/*
 * Converts an up-sell item from the ordering-models interface into the concrete platform
 * UpSellGroupItem by copying its fields, and returns null for a null input.
 */
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    public static class UpSellGroupItemMapper
    {
        public static UpSellGroupItem ToPlatform(this IUpSellGroupItem item)
        {
            if(item == null)
            {
                return null;
            }

            return new UpSellGroupItem()
            {
                ProductId = item.ProductId,
                Name = item.Name,
                Cost = item.Cost,
                Images = item.Images.ToPlatform<WelneRo.BrilaRex.Platform.Client.Services.Platform.Models.Images>()
            };
        }
    }
}
