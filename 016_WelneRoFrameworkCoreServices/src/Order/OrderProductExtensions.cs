/*
 * Reads and writes product flags kept as strings in a product's Extensions map. A product counts
 * as a combo or bundle only when both of its bundle keys are present. The suggested-sell flag is
 * written as "True" or "False" by bool.ToString and read back with bool.TryParse. It can be
 * carried from an older copy of a product to a newer one.
 */
using WelneRo.Framework.Core.Services.Order.Base;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order
{
    public static class OrderProductExtensions
    {
        /// <summary>
        /// Returns true if the product belongs to a combo/bundle type order, false - otherwise
        /// </summary>
        /// <param name="menuItem">Product to check for bundle order</param>
        /// <param name="comboBundleId">Bundled combo identifier</param>
        /// <param name="bundleType">Bundled order type: choice/combo/bundle</param>
        public static bool IsComboBundle(this OrderProduct menuItem, 
            out string comboBundleId,
            out ComboBundleType bundleType)
        {
            // Both keys are required: a product with only one of them returns false, with both out
            // values set to null.
            if (menuItem.Extensions.TryGetValue("bundledisplaymode", out var bundleDisplayMode) && 
                menuItem.Extensions.TryGetValue("bundletypeid", out var bundleTypeId))
            {
                bundleType = ComboBundleType.GetFromCode(bundleDisplayMode);
                comboBundleId = bundleTypeId;
                return true;
            }
            
            comboBundleId = null;
            bundleType = null;
            return false;
        }
        
        public static bool IsSuggestedSell(this OrderProduct orderProduct)
        {
            var isSuccess = orderProduct.Extensions.TryGetValue("isSuggestedSell", out var value);
            var result = false;
            if (isSuccess)
            {
                // When the stored text does not parse, TryParse sets result to false, so a
                // malformed value reads as not suggested.
                bool.TryParse(value, out result);
            }

            return result;
        }
        public static bool ContainsSuggestedSellKey(this OrderProduct orderProduct)
        {
            return orderProduct.Extensions.ContainsKey("isSuggestedSell");
        }
        
        /// <summary>
        /// Copies the flag only when the old product has it and the new one lacks it, so an
        /// existing value on the new product is never overwritten. Returns true only when a copy
        /// happened.
        /// </summary>
        public static bool TryUpdateSuggestedSellAttribute(this OrderProduct newOrderProduct, OrderProduct oldOrderProduct)
        {
            var result = false;
            if (oldOrderProduct.ContainsSuggestedSellKey() && !newOrderProduct.ContainsSuggestedSellKey())
            {
                newOrderProduct.Extensions.Add("isSuggestedSell", oldOrderProduct.Extensions["isSuggestedSell"]);
                result = true;
            }

            return result;
        }
        
        /// <summary>
        /// Uses Add, so with a standard dictionary this throws if the key already exists;
        /// ContainsSuggestedSellKey tells whether it does.
        /// </summary>
        public static void AddSuggestedSellValue(this OrderProduct orderProduct, bool isSuggestedSell)
        {
            orderProduct.Extensions.Add("isSuggestedSell", isSuggestedSell.ToString());
        }
    }
}
