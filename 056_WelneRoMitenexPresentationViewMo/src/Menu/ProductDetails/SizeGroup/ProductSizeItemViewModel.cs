/*
 * Holds the display data of one size choice and a selection flag that the header toggles. It is
 * built either from a product size or from a category's menu item. Price and calories are nullable
 * numbers, and the text properties turn them into formatted strings that are empty when a value is
 * missing. IsDefault is what the header's reset uses to choose the first selection.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Menu.ProductDetails.SizeGroup
{
    /// <summary>
    /// One size choice in the product details header: a product size, or, for a category shown as
    /// sizes, one of the category's products (MenuItem).
    /// </summary>
    public class ProductSizeItemViewModel : ViewModel
    {
        private bool _isSelected;

        public ProductSizeItemViewModel(ProductSize size)
        {
            Id = size.Id;
            Name = size.Name;
            Price = size.Cost;
            Calories = size.Calories;
            ImageUrl = size.Images?.ImageUrl;
            IsDefault = size.DefaultProperty;
        }

        public ProductSizeItemViewModel(MenuItem menuItem, bool isDefault)
        {
            Id = menuItem.Id;
            // Without a Product, the name falls back to the menu item's own, and MenuItem, price,
            // calories and image stay null.
            Name = menuItem.Product?.Name ?? menuItem.Name;
            MenuItem = menuItem.Product;
            Price = menuItem.Product?.Cost;
            Calories = menuItem.Product?.Calories;
            ImageUrl = menuItem.Product?.Images?.ImageUrl;
            // Here the default flag comes from the caller, not from the data.
            IsDefault = isDefault;
        }

        public string Id { get; }

        public string Name { get; }

        /// <summary>
        /// Set only by the menu item constructor; it stays null for a product size.
        /// </summary>
        public ProductMenuItem MenuItem { get; }

        public double? Price { get; }

        /// <summary>
        /// Same value as Price under a second name.
        /// </summary>
        public double? Cost => Price;

        public double? Calories { get; }

        public string ImageUrl { get; }

        public bool IsDefault { get; }

        public string PriceText => Price.HasValue ? PriceFormatter.FormatPrice(Price.Value) : string.Empty;

        /// <summary>
        /// A size without calories gives an empty string instead of a formatted zero.
        /// </summary>
        public string CaloriesText => Calories.HasValue ? string.Format(Strings.ProductDetails_Calories_Format, Calories) : string.Empty;

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                    return;

                _isSelected = value;
                RaisePropertyChanged();
            }
        }
    }
}
