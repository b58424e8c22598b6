/*
 * Holds the fixed display data for one child product of a combo bundle. Every value is set once in
 * the constructor, so a different custom-tag flag needs a new instance. The accessibility
 * decorator is created last so it reads the finished fields.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderProducts
{
	public class ComboProductItemViewModel : ViewModel
	{
		public ComboProductItemViewModel(
			string id,
			string imagePath,
			string title,
			string size,
			string customizationDescription,
			bool enableProductCustomTag)
		{
			Id = id;
			ImagePath = imagePath;
			Title = title;
			Size = size;
			CustomizationDescription = customizationDescription;
			EnableProductCustomTag = enableProductCustomTag;

			AccessibilityDecorator = new ComboProductAccessibilityDecorator(this);
		}

		public string Id { get; }

		public string ImagePath { get; }

		public string Title { get; }

		public string Size { get; }

		/// <summary>
		/// True only when the customization description is non-empty and the flag is on; with the
		/// flag off, no tag shows even for a customized product.
		/// </summary>
		public bool HasCustomTag => IsCustom && EnableProductCustomTag;

		public bool IsCustom => !string.IsNullOrEmpty(CustomizationDescription);
		
		public string CustomizationDescription { get; }

		private bool EnableProductCustomTag { get; }

		public ComboProductAccessibilityDecorator AccessibilityDecorator { get; }

		public static ComboProductItemViewModel Create(OrderProduct product, bool enableProductCustomTag, string specialInstructions)
		{
			return new ComboProductItemViewModel(
				id: product.ProductId,
				title: product.Name,
				size: product.Size?.Name,
				imagePath: product.Images.ThumbnailUrl,
				customizationDescription: OrderProductExtensions.GetModifierModificationsString(product, specialInstructions),
				enableProductCustomTag: enableProductCustomTag);
		}
	}
}
