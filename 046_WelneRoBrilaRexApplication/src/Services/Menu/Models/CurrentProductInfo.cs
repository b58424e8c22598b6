/*
 * Describes the product currently shown, with its base cost and calories, size, nutrition data and
 * customization. It computes totals by combining the base values with
 * CurrentProductCustomizationInfo according to its mode.
 */
using System;
using System.Collections.Generic;

using WelneRo.Framework.Core.Services.Menu;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Application.Services.Menu.Models
{
	[Serializable]
	public class CurrentProductInfo
	{
		private IList<NutritionalFact> _nutritionalFacts;
		private IList<AllergenTag> _allergenTags;

		public string Id { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public double? Cost { get; set; }

		public double? TotalCost => GetTotalCost();

		public double? Calories { get; set; }

		public double? TotalCalories => GetTotalCalories();

		public ProductSize Size { get; set; }

		public CurrentProductCustomizationInfo ProductModifiers { get; set; }

		public bool IsFavorite { get; set; }

		public IList<NutritionalFact> NutritionalFacts { get => _nutritionalFacts ?? (_nutritionalFacts = new List<NutritionalFact>()); set => _nutritionalFacts = value; }

		public IList<AllergenTag> AllergenTags { get => _allergenTags ?? (_allergenTags = new List<AllergenTag>()); set => _allergenTags = value; }

		public string NutritionFactsUrl { get; set; }
		
		public string ComboBundleId { get; set; }

		public bool? ForceUserToLoginToOrder { get; set; }

		public bool IsSuggestedSell { get; set; }

		private double? GetTotalCost()
		{
			var productModifiersCost = ProductModifiers?.GetCost();
			// A total is returned when a base cost exists or the modifiers cost more than 1e-05 in
			// magnitude. For example, a null Cost with modifiers at 0 gives null, and a null Cost
			// with modifiers at 1.5 gives 1.5.
			if (Cost.HasValue || (productModifiersCost.HasValue && Math.Abs(productModifiersCost.Value) > 1e-05))
			{
				return Cost.GetValueOrDefault() + productModifiersCost.GetValueOrDefault();
			}

			return null;
		}

		private double? GetTotalCalories()
		{
			double? totalCalories = Calories;

			if (ProductModifiers == null)
			{
				return totalCalories;
			}

			switch (ProductModifiers.CustomizationMode)
			{
				case CustomizationMode.Full:
					// Full mode adds the modifier calories to the base value; a null base Calories
					// makes the sum null.
					totalCalories = Calories + ProductModifiers.GetCalories();
					break;

				case CustomizationMode.Quick:
					// Quick mode uses only the modifier calories, which already cover every
					// included modifier, so the base value is not added.
					totalCalories = ProductModifiers.GetCalories();
					break;
			}

			return totalCalories;
		}

		public CurrentProductInfo CreateCopy()
		{
			// The copy is shallow: ProductModifiers and both lists are the same references, so
			// changing them through the copy also changes the original.
			return new CurrentProductInfo
			{
				Id = Id,
				Name = Name,
				Description = Description,
				IsFavorite = IsFavorite,
				Calories = Calories,
				Cost = Cost,
				Size = Size,
				ProductModifiers = ProductModifiers,
				NutritionalFacts = NutritionalFacts,
				AllergenTags = AllergenTags,
				NutritionFactsUrl = NutritionFactsUrl,
				ComboBundleId = ComboBundleId,
				ForceUserToLoginToOrder = ForceUserToLoginToOrder,
				IsSuggestedSell = IsSuggestedSell
			};
		}
	}
}
