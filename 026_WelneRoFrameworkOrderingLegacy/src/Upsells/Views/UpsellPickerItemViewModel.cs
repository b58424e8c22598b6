/*
 * Display row for one upsell product in the picker, built through Create or CreateRange. It
 * precomputes the thumbnail, the uppercase name and the cost-and-calories text. It also keeps the
 * source item so the picker can return it when the user continues.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Globalization.Formatters;
using WelneRo.Framework.Ordering.Legacy.Resources;
using WelneRo.Framework.Views;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Ordering.Legacy.Upsells.Views
{
    public sealed class UpsellPickerItemViewModel : ViewModel
    {
        private bool _isSelected;
        
        private UpsellPickerItemViewModel(UpsellGroupItem item)
        {
            ProductId = item.ProductId;
            ImageViewModel = new CachedImageViewModel(item.Images.ThumbnailUrl);
            // ToUpper uses the current culture.
            Name = item.Name.ToUpper();
            // Joins the formatted price and the formatted calories with the localized separator,
            // price first: the text reads price, then the separator, then calories.
            CostAndCaloriesText = string.Join(
                Strings.UpsellPicker_CostAndCaloriesSeparator,
                PriceFormatter.Format(item.Cost),
                CaloriesFormatter.Format(item.Calories, Strings.UpsellPicker_CaloriesFormat));
            Item = item;
        }

        public string ProductId { get; }

        public CachedImageViewModel ImageViewModel { get; }

        public string Name { get; }

        public string CostAndCaloriesText { get; }


        public bool IsSelected
        {
            get => _isSelected;
            // The setter is internal, so only code in this assembly sets it, which here is the
            // picker. PropertyChanged fires only when the value actually changes.
            internal set
            {
                if (_isSelected == value) return;
                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        internal UpsellGroupItem Item { get; }

        public static UpsellPickerItemViewModel Create(UpsellGroupItem item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            return new UpsellPickerItemViewModel(item);
        }

        public static IReadOnlyCollection<UpsellPickerItemViewModel> CreateRange(
            IEnumerable<UpsellGroupItem> items)
        {
            if (items == null) throw new ArgumentNullException(nameof(items));
            return items.Select(Create).ToList();
        }
    }
}
