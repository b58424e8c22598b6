/*
 * Display data for a single product taken from a menu item: id, name, a formatted price
 * difference, calories text, display mode and image URLs. Selection is the only state that changes
 * after creation, and it changes through SetSelection. Each instance creates its own accessibility
 * decorator, which rebuilds its descriptor when IsSelected changes.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.ComboBundle;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Utils;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.ProductSelector
{
    public class ProductItemViewModel :
        ViewModel
    {
        private bool _isSelected;

        /// <summary>
        /// The cost value is stored both in the private Price, which feeds CostText, and in the
        /// public Cost.
        /// </summary>
        private ProductItemViewModel(string id, string name, double? cost, double? calories, ComboBundleMenuItemDisplayMode mode, string thumbnailImageUrl, string imageUrl)
        {
            Id = id;
            Name = name;
            Price = cost;
            Calories = calories;
            Cost = cost;
            CostText = PriceDifferenceFormatter.FormatPriceDifference(Price);
            // When a cost exists, the calories text is wrapped in the resource format. Otherwise
            // "{0}" passes the formatted calories through unchanged. With Calories null the text
            // is empty whatever the cost.
            var resultFormat = Cost.HasValue ? Strings.ComboWizard_Product_Calories_Format : "{0}";
            CaloriesText = Calories.HasValue ? string.Format(resultFormat, CaloriesFormatter.FormatCalories(Calories)) : string.Empty;
            ThumbnailImageUrl = thumbnailImageUrl;
            ImageUrl = imageUrl;
            Mode = mode;
            // The decorator is created last because its constructor reads Name and IsSelected,
            // which must already be assigned.
            AccessibilityDecorator = new ProductItemAccessibilityDecorator(this);
        }

        public string Id { get; }

        public string Name { get; }

        private double? Price { get; }

        public double? Calories { get; }

        public double? Cost { get; }

        public string CostText { get; }

        public string CaloriesText { get; }

        public ComboBundleMenuItemDisplayMode Mode { get; }

        public string ThumbnailImageUrl { get; }

        public string ImageUrl { get; }

        public bool IsSelected
        {
            get => _isSelected;
            private set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                RaisePropertyChanged(nameof(IsSelected));
            }
        }

        public ProductItemAccessibilityDecorator AccessibilityDecorator { get; }

        /// <summary>
        /// When Images is null, both image URLs are null rather than throwing.
        /// </summary>
        public static ProductItemViewModel Create(ComboBundleMenuItem comboMenuItem)
        {
            return new ProductItemViewModel(
                comboMenuItem.Id,
                comboMenuItem.Name,
                comboMenuItem.Cost,
                comboMenuItem.Calories,
                comboMenuItem.GetDisplayMode(),
                comboMenuItem.Images?.ThumbnailUrl,
                comboMenuItem.Images?.ImageUrl);
        }

        /// <summary>
        /// This is the only way to change the private IsSelected setter. Passing the current value
        /// raises nothing.
        /// </summary>
        public void SetSelection(bool selected)
        {
            IsSelected = selected;
        }
    }
}
