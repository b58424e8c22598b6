/*
 * Reads a promotion type from a string dictionary under the "promotion" key and reports whether it
 * names a known promotion.
 */
using System.Collections.Generic;
using WelneRo.Mitenex.Application.Services.Menu.Models;

namespace WelneRo.Mitenex.Application.Services.Menu
{
    public static class AdditionalInfoExtensions
    {
        private const string ProductPromotionTypeKey = "promotion";

        /// <summary>
        /// Returns true only for a recognized promotion. A missing key gives false without logging,
        /// while an unknown value such as "summer" goes through GetFromId, which logs a warning,
        /// and also gives false.
        /// </summary>
        public static bool TryGetProductPromotionType(this IDictionary<string, string> extensions, out ProductPromotionType productPromotionType)
        {
            productPromotionType = ProductPromotionType.Unspecified;

            if (extensions.TryGetValue(ProductPromotionTypeKey, out string promotionType))
            {
                productPromotionType = ProductPromotionType.GetFromId(promotionType);
            }

            return productPromotionType != ProductPromotionType.Unspecified;
        }
    }
}
