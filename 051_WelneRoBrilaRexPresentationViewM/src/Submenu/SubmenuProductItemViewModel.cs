/*
 * An immutable submenu product row built from a menu item and its Product. Display strings are
 * computed once in the constructor, and a row counts as a combo only when both a combo bundle id
 * and type are present.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Menu;
using WelneRo.Framework.Core.Services.Order.Models;
using WelneRo.Framework.Domain.Utils;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Submenu
{
	public class SubmenuProductItemViewModel : ViewModel
	{
		private SubmenuProductItemViewModel(string? id, string? title, double? cost, double? calories, string? thumbnailImagePath, string? imagePath, string? categoryName, string? comboBundleId = null, ComboBundleType? comboBundleType = null)
		{
			Id = id;
			Title = title;
			Cost = cost;
			Calories = calories;
			// A missing cost or calorie value gives an empty string rather than null, so bindings
			// always get text.
			CostFormatted =
				Cost.HasValue
					? PriceFormatter.FormatPrice(Cost.Value)
					: string.Empty;
			CaloriesFormatted =
				Calories.HasValue
					? CaloriesFormatter.FormatCalories(Calories, Strings.Submenu_CaloriesFormat_Text)
					: string.Empty;
			ThumbnailImageUrl = thumbnailImagePath;
			ImageUrl = imagePath;
			CategoryName = categoryName;
			ComboBundleId = comboBundleId;
			ComboBundleType = comboBundleType;
		}

		public string? Id { get; }

		public string? Title { get; }

		public double? Cost { get; }

		public double? Calories { get; }

		public string? CostFormatted { get; }

		public string? CaloriesFormatted { get; }

		public string? CategoryName { get; }

		public string? ThumbnailImageUrl { get; }

		public string? ImageUrl { get; }

		/// <summary>
		/// Both parts are needed. Example: an id of " " with a type set still gives false, because
		/// whitespace-only ids are rejected.
		/// </summary>
		public bool IsComboProduct => !string.IsNullOrWhiteSpace(ComboBundleId) && ComboBundleType is not null;

		public string? ComboBundleId { get; }

		public ComboBundleType? ComboBundleType { get; }

		/// <summary>
		/// Guard.NotNull is applied to the item and to its Product before Product is dereferenced
		/// below.
		/// </summary>
		public static SubmenuProductItemViewModel Create(MenuItem item, string? categoryName)
		{
			Guard.NotNull(item, nameof(item));
			Guard.NotNull(item.Product, nameof(item.Product));

			var productItem = item.Product;

			// The return value is not used; only the out values feed the constructor, which keeps
			// their defaults of null when no combo is found.
			item.IsComboBundle(out var comboBundleId, out var comboBundleType);

			// Images may be null, in which case both image URLs are null.
			return new SubmenuProductItemViewModel(item.Id, item.Name, productItem.Cost, productItem.Calories, productItem.Images?.ThumbnailUrl, productItem.Images?.ImageUrl, categoryName, comboBundleId, comboBundleType);
		}
	}
}
