using System;
using System.Linq;
using WelneRo.Framework.Core.Services.ComboBundle;

namespace WelneRo.BrilaRex.Presentation.ViewModels
{
    /// <summary>
    /// Combo prices as the combo screens show them: an item's additional price is what its chosen
    /// size and modifier add (the menu item's display cost), its total adds that to the item's own
    /// cost; a bundle's additional price sums its selected items' additional prices, its total sums
    /// its selected items' total prices less the combo's discount (the bundle's price less its total
    /// price, as the backend priced the lines it was created with: the phone may have changed them
    /// since). Null stays null when nothing has a price.
    /// </summary>
    public static class ComboBundlePriceExtensions
    {
        public static double? CalculateAdditionalPrice(this ComboBundleMenuItem item)
        {
            return item.GetDisplayCost();
        }

        public static double? CalculateTotalPrice(this ComboBundleMenuItem item)
        {
            var additionalPrice = item.CalculateAdditionalPrice();

            if (!item.Cost.HasValue && !additionalPrice.HasValue)
            {
                return null;
            }

            return item.Cost.GetValueOrDefault() + additionalPrice.GetValueOrDefault();
        }

        public static double? CalculateAdditionalPrice(this ComboBundle bundle)
        {
            return SumOfSelectedItems(bundle, item => item.CalculateAdditionalPrice());
        }

        public static double? CalculateTotalPrice(this ComboBundle bundle)
        {
            return SumOfSelectedItems(bundle, item => item.CalculateTotalPrice()) - (bundle.Price - bundle.TotalPrice).GetValueOrDefault();
        }

        private static double? SumOfSelectedItems(ComboBundle bundle, Func<ComboBundleMenuItem, double?> price)
        {
            var prices = bundle.Items
                .Where(i => i.SelectedItem != null)
                .Select(i => price(i.SelectedItem))
                .Where(p => p.HasValue)
                .ToList();

            return prices.Any() ? prices.Sum() : null;
        }
    }
}
