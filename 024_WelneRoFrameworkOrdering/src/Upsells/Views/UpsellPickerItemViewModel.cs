/*
 * Turns upsell items into read-only display rows. Each row holds an upper-cased name, a thumbnail
 * image and a cost and calories line, and keeps the source item for selection. Rows are created
 * only through Create or CreateRange, which reject a null argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Analytics;
using WelneRo.Framework.Ordering.Resources;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Views;

namespace WelneRo.Framework.Ordering.Upsells.Views
{
    public sealed class UpsellPickerItemViewModel : ViewModel
    {
        private UpsellPickerItemViewModel(UpsellItem item)
        {
            ProductId = item.ProductId;
            ImageViewModel = new CachedImageViewModel(item.Images.ThumbnailUrl);
            // ToUpper uses the current culture's casing rules.
            Name = item.Name.ToUpper();
            CostAndCaloriesText = SetCaloriesAndCostText(item);
            Item = item;
        }

        public string ProductId { get; }

        public CachedImageViewModel ImageViewModel { get; }

        public string Name { get; }

        public string CostAndCaloriesText { get; }

        /// <summary>
        /// Internal, so the picker view model can pass the original item to the interactor when
        /// this row is selected.
        /// </summary>
        internal UpsellItem Item { get; }

        public static UpsellPickerItemViewModel Create(UpsellItem item)
        {
            if (item is null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            return new UpsellPickerItemViewModel(item);
        }

        public static IReadOnlyCollection<UpsellPickerItemViewModel> CreateRange(IEnumerable<UpsellItem> items)
        {
            if (items is null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            // ToList builds the list at once, so a null element throws from Create here rather
            // than on a later enumeration.
            return items.Select(Create).ToList();
        }

        /// <summary>
        /// The branches are checked in order. With a positive cost and calories, the price and
        /// calories are joined by the separator, so 2.5 and 300 give the price, the separator, then
        /// the calories. A zero cost gives calories alone, even when calories is null. Otherwise,
        /// calories present gives empty text (for example, a negative cost with calories). With no
        /// calories and a nonzero cost, the price is shown alone.
        /// </summary>
        private static string SetCaloriesAndCostText(UpsellItem item)
        {
            if (item.Cost > 0 && item.Calories != null)
            {
                return String.Join(
                    Strings.UpsellPicker_CostAndCaloriesSeparator,
                    PriceFormatter.Format(item.Cost),
                    CaloriesFormatter.Format(item.Calories, Strings.UpsellPicker_CaloriesFormat)
                );
            }
            else if (item.Cost == 0)
            {
                return CaloriesFormatter.Format(item.Calories, Strings.UpsellPicker_CaloriesFormat);
            }
            else if (item.Calories != null)
            {
                return "";
            }
            else
            {
                return PriceFormatter.Format(item.Cost);
            }
        }
    }
}
