/*
 * Maps a recommendation-service upsell item into the framework's UpsellItem, copying its product
 * id, name, cost, calories, customizable flag and three image URLs. A null item maps to null, and
 * a null image set still produces an Images whose three URLs are null.
 */
using WelneRo.Framework.Ordering;
using WelneRo.Framework.Ordering.Upsells;
using WelneRo.ZalnoRel.Common;
using WelneRo.ZalnoRel.Platform.Client.Services.OrderService.Models;
using WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService.Models;
using Images = WelneRo.Framework.Ordering.Images;

namespace WelneRo.ZalnoRel.Application.Services.Order
{
    public static class UpsellExtensions
    {
        public static UpsellItem ToFramework(this UpSellItem upSellItem)
        {
            if (upSellItem == null)
            {
                return null;
            }

            return new UpsellItem(
                upSellItem.ProductId,
                upSellItem.Name,
                upSellItem.Cost,
                upSellItem.Calories,
                new Images(
                    upSellItem.Images?.ThumbnailUrl,
                    upSellItem.Images?.DefaultUrl,
                    upSellItem.Images?.HeroUrl),
                upSellItem.IsCustomizable);
        }
    }
}
