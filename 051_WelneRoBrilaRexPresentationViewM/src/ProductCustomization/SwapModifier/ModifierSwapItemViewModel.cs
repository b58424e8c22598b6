/*
 * Builds the display state for one entry in a modifier swap list. Without a default modifier, it
 * shows the modifier's own cost and calories. With a default modifier, SetModelComparison feeds
 * UpdateCost and UpdateCalories. These show either a total relative to the default for the
 * selected entry, or a signed difference against the compared modifier for the other entries. Id,
 * image and name are copied on both paths. Each property setter raises PropertyChanged only when
 * the value changes.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SwapModifier
{
    using System;
    using Common.Resources;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Domain.Utils;
    using WelneRo.Framework.Infrastructure.Utils;
    using BrilaRex.Application.Services.Menu.Models;
    using BrilaRex.Application.Utils;

    /// <summary>
    /// Represents the view model of a modifier swap item.
    /// </summary>
    public class ModifierSwapItemViewModel : ViewModel
    {
        private string _id;
        private string _imageIdentifier;
        private string _name;
        private string _itemCostString;
        private string _itemCaloriesString;
        private double? _itemCost;
        private double? _itemCalories;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModifierSwapItemViewModel"/> class.
        /// </summary>
        /// <param name="modifier">The modifier.</param>
        /// <param name="defaultModifier">The default modifier.</param>
        /// <param name="modifierToCompare">The modifier to compare.</param>
        /// <param name="isSelected">A value indicating whether the modifier is currently selected.</param>
        public ModifierSwapItemViewModel(
            Modifier modifier,
            Modifier defaultModifier = null,
            Modifier modifierToCompare = null,
            bool isSelected = false)
        {
            // The guard rejects a null modifier before either path reads it.
            Guard.NotNull(modifier, nameof(modifier));

            // The default modifier alone decides between comparison and plain mode;
            // modifierToCompare and isSelected are ignored when it is null.
            if (defaultModifier is not null)
            {
                SetModelComparison(modifier, defaultModifier, modifierToCompare, isSelected);
            }
            else
            {
                SetModel(modifier);
            }
        }

        /// <summary>
        /// Gets the identifier of the swap item.
        /// </summary>
        public string Id
        {
            get => _id;
            private set
            {
                // An ordinal check suppresses assignment and notification for an unchanged value;
                // the other string properties here repeat this.
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ImageIdentifier of the swap item.
        /// </summary>
        public string ImageIdentifier
        {
            get => _imageIdentifier;
            private set
            {
                if (string.Equals(_imageIdentifier, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imageIdentifier = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the Name of the swap item.
        /// </summary>
        public string Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCostString of the swap item.
        /// </summary>
        public string ItemCostString
        {
            get => _itemCostString;
            private set
            {
                if (string.Equals(_itemCostString, value, StringComparison.Ordinal))
                {
                    return;
                }

                _itemCostString = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCaloriesString of the swap item.
        /// </summary>
        public string ItemCaloriesString
        {
            get => _itemCaloriesString;
            private set
            {
                if (string.Equals(_itemCaloriesString, value, StringComparison.Ordinal))
                {
                    return;
                }

                _itemCaloriesString = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCost of the modifier item.
        /// </summary>
        public double? ItemCost
        {
            get => _itemCost;
            private set
            {
                // Nullable.Equals treats two nulls as equal, so a null-to-null update raises
                // nothing, while null-to-value does.
                if (Nullable.Equals(_itemCost, value))
                {
                    return;
                }

                _itemCost = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCalories of the modifier item.
        /// </summary>
        public double? ItemCalories
        {
            get => _itemCalories;
            private set
            {
                if (Nullable.Equals(_itemCalories, value))
                {
                    return;
                }

                _itemCalories = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Plain mode: the calorie string is always produced from ItemCalories, even when it is
        /// null, but the cost string is only set when a cost exists and otherwise stays null.
        /// </summary>
        private void SetModel(Modifier modifier)
        {
            Id = modifier.Id;
            ImageIdentifier = modifier.Image;
            Name = modifier.Name;
            ItemCost = modifier.Cost;
            ItemCalories = modifier.Calories;
            ItemCaloriesString = CaloriesFormatter.FormatCaloriesDifference(ItemCalories);

            if (ItemCost.HasValue)
            {
                ItemCostString = PriceFormatter.FormatPrice(ItemCost.Value);
            }
        }

        /// <summary>
        /// The selected entry is priced against the default modifier, and the other entries against
        /// modifierToCompare; both values are collected here before the update methods choose a
        /// branch.
        /// </summary>
        private void SetModelComparison(
            Modifier modifier,
            Modifier defaultModifier,
            Modifier modifierToCompare,
            bool isSelected)
        {
            Id = modifier.Id;
            ImageIdentifier = modifier.Image;
            Name = modifier.Name;

            var isDefault = !modifier.IsChanged;
            var isModifierToCompareDefault = modifierToCompare is not null && !modifierToCompare.IsChanged;
            double? costOfDefault = defaultModifier.Cost;
            double? caloriesOfDefault = defaultModifier.Calories;
            double? costOfSelected = modifierToCompare?.Cost;
            double? caloriesOfSelected = modifierToCompare?.Calories;

            // If the compared modifier is the unchanged default, its values are treated as absent,
            // so each other entry's own cost and calories become its difference.
            if (isModifierToCompareDefault)
            {
                costOfSelected = null;
                caloriesOfSelected = null;
            }

            UpdateCost(modifier.Cost, costOfDefault, costOfSelected, isSelected, isDefault);
            UpdateCalories(modifier.Calories, caloriesOfDefault, caloriesOfSelected, isSelected, isDefault);
        }

        private void UpdateCost(
            double? cost,
            double? costOfDefault,
            double? costOfSelected,
            bool isSelected,
            bool isDefault)
        {
            // The selected entry shows an absolute total instead of a difference, formatted with
            // PriceFormatter and not PriceDifferenceFormatter.
            if (isSelected)
            {
                if (isDefault)
                {
                    // When the selected entry is the default itself, it shows the default's cost
                    // unchanged, with an empty string if that cost is null.
                    ItemCost = costOfDefault;
                    ItemCostString = ItemCost.HasValue ? PriceFormatter.FormatPrice(ItemCost.Value) : string.Empty;
                }
                else if (cost.HasValue || costOfDefault.HasValue)
                {
                    // A changed selection adds its cost to the default's, with a missing side
                    // counted as 0, for example 0.30 + 1.20 = 1.50.
                    ItemCost = cost.GetValueOrDefault() + costOfDefault.GetValueOrDefault();
                    ItemCostString = PriceFormatter.FormatPrice(ItemCost.Value);
                }
                else
                {
                    ItemCost = null;
                    ItemCostString = string.Empty;
                }
            }
            else if (isDefault)
            {
                // A default entry in the other list shows the negated compare cost, for example
                // -0.75 against a compared cost of 0.75, or null when there is none.
                ItemCost = costOfSelected.HasValue
                    ? -costOfSelected.Value
                    : (double?)null;

                ItemCostString = PriceDifferenceFormatter.FormatPriceDifference(ItemCost);
            }
            else if (cost.HasValue || costOfSelected.HasValue)
            {
                // A missing side counts as 0, for example 1.00 - 0.25 = 0.75, or 0 - 0.25 = -0.25
                // when this modifier has no cost.
                ItemCost = cost.GetValueOrDefault() - costOfSelected.GetValueOrDefault();
                ItemCostString = PriceDifferenceFormatter.FormatPriceDifference(ItemCost);
            }
            else
            {
                ItemCost = null;
                ItemCostString = string.Empty;
            }
        }

        private void UpdateCalories(
            double? calories,
            double? caloriesOfDefault,
            double? caloriesOfSelected,
            bool isSelected,
            bool isDefault)
        {
            // The calorie branches mirror UpdateCost: a total against the default for the selected
            // entry, and a difference against the compared modifier otherwise.
            if (isSelected)
            {
                if (isDefault)
                {
                    ItemCalories = caloriesOfDefault;
                }
                else if (calories.HasValue || caloriesOfDefault.HasValue)
                {
                    ItemCalories = calories.GetValueOrDefault() + caloriesOfDefault.GetValueOrDefault();
                }
                else
                {
                    ItemCalories = null;
                }

                // The selected entry's calories are formatted as an absolute amount, and the
                // string is written even when ItemCalories is null.
                ItemCaloriesString = CaloriesFormatter.FormatCalories(ItemCalories);
            }
            else
            {
                if (isDefault)
                {
                    ItemCalories = caloriesOfSelected.HasValue
                        ? -caloriesOfSelected.Value
                        : (double?)null;
                }
                else if (calories.HasValue || caloriesOfSelected.HasValue)
                {
                    ItemCalories = calories.GetValueOrDefault() - caloriesOfSelected.GetValueOrDefault();
                }
                else
                {
                    ItemCalories = null;
                }

                // Other entries always get a difference string, including when ItemCalories is
                // null.
                ItemCaloriesString = CaloriesFormatter.FormatCaloriesDifference(ItemCalories);
            }
        }
    }
}
