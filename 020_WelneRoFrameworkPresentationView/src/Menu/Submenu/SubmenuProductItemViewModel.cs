/*
 * Builds the display model for one product row in a submenu from a MenuItem. Create checks its
 * inputs and asks the item whether it is a combo bundle. The private constructor stores the raw
 * cost and calories together with preformatted strings. IsComboProduct is computed from the stored
 * combo id and type rather than stored itself.
 */
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.Framework.Resources;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Menu.Submenu
{
    public class SubmenuProductItemViewModel : ViewModel
    {
        #region Constructors

        private SubmenuProductItemViewModel(string id,
                                            string title,
                                            double? cost,
                                            double? calories,
                                            string thumbnailImagePath,
                                            string imagePath,
                                            string categoryName,
                                            string comboBundleId = null,
                                            ComboBundleType comboBundleType = null)
        {
            Id = id;
            Title = title;
            Cost = cost;
            Calories = calories;
            // A missing cost gives an empty string rather than a formatted zero.
            CostFormatted = Cost.HasValue ? PriceFormatter.FormatPrice(Cost.Value) : string.Empty;
            // The calories unit text is passed only when a cost exists; with no cost,
            // FormatCalories gets a null unit. For example, Cost 5.0 with Calories 300 uses
            // Submenu_CaloriesFormat_Text, while Cost null with Calories 300 passes null.
            var unitOfMeasure = Cost.HasValue ? Strings.Submenu_CaloriesFormat_Text : null;
            CaloriesFormatted = Calories.HasValue ? CaloriesFormatter.FormatCalories(Calories, unitOfMeasure) : string.Empty;
            ThumbnailImageUrl = thumbnailImagePath;
            ImageUrl = imagePath;
            CategoryName = categoryName;
            ComboBundleId = comboBundleId;
            ComboBundleType = comboBundleType;
        }

        #endregion

        #region Public members

        /// <summary>
        /// Submenu id
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Submenu title
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Submenu cost
        /// </summary>
        public double? Cost { get; }

        /// <summary>
        /// Submenu calories
        /// </summary>
        public double? Calories { get; }

        /// <summary>
        /// Submenu cost formatted
        /// </summary>
        public string CostFormatted { get; }

        /// <summary>
        /// Submenu calories formatted
        /// </summary>
        public string CaloriesFormatted { get; }

        /// <summary>
        /// Product category name where this item was taken from.
        /// </summary>
        public string CategoryName { get; }

        /// <summary>
        /// Submenu thumbnail image URL
        /// </summary>
        public string ThumbnailImageUrl { get; }

        /// <summary>
        /// Submenu image URL
        /// </summary>
        public string ImageUrl { get; }

        /// <summary>
        /// True only when the combo bundle id is not blank and a combo type is present. For
        /// example, id "12" with a null type is not a combo.
        /// </summary>
        public bool IsComboProduct => !string.IsNullOrWhiteSpace(ComboBundleId) && ComboBundleType != null;

        public string ComboBundleId { get; }

        public ComboBundleType ComboBundleType { get; }

        #endregion

        #region Public methods

        public static SubmenuProductItemViewModel Create(MenuItem item, string categoryName)
        {
            // Both the item and its Product must be non-null, because the remaining values are
            // read from them.
            Guard.NotNull(item, nameof(item));
            Guard.NotNull(item.Product, nameof(item.Product));

            ProductMenuItem product = item.Product;

            // The out values go straight to the constructor, where IsComboProduct judges them
            // later; the call's return value is not used.
            item.IsComboBundle(out var comboBundleId, out var comboBundleType);
            return new SubmenuProductItemViewModel(item.Id,
                                                   product.Name,
                                                   product.Cost,
                                                   product.Calories,
                                                   product.Images?.ThumbnailUrl,
                                                   product.Images?.ImageUrl,
                                                   categoryName,
                                                   comboBundleId,
                                                   comboBundleType);
        }

        #endregion
    }
}
