/*
 * Builds the display state for one modifier in a size-selection list, either as an absolute cost
 * and calorie count or as a difference against another modifier. The constructor always copies Id
 * and Name, then stops for a selected item or picks one of two paths. SetModel formats the
 * modifier's own values. SetModelComparison passes differences to UpdateCost and then
 * UpdateCalories. Every property setter raises PropertyChanged only when the value actually
 * changes. Calorie text depends on whether ItemCost has a value, so cost must be set before
 * calories on both paths.
 */
namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.SelectSize
{
    using System;
    using Common.Resources;
    using FlexiMvvm;
    using FlexiMvvm.ViewModels;
    using WelneRo.Framework.Domain.Utils;
    using BrilaRex.Application.Services.Menu.Models;
    using BrilaRex.Application.Utils;

    /// <summary>
    /// Represents the view model of a modifier size item.
    /// </summary>
    public class ModifierSizeItemViewModel : ViewModel
    {
        private string _id;
        private string _name;
        private CustomizationTag _customizationTag;
        private double? _itemCalories;
        private double? _itemCost;
        private string _itemCaloriesString;
        private string _itemCostString;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModifierSizeItemViewModel"/> class.
        /// </summary>
        /// <param name="modifier">The modifier.</param>
        /// <param name="modifierToCompare">The modifier to compare.</param>
        /// <param name="isSelected">A value indicating whether the modifier is currently selected.</param>
        public ModifierSizeItemViewModel(
            Modifier modifier,
            Modifier? modifierToCompare = null,
            bool isSelected = false)
        {
            // The guard runs before any member of modifier is read, so a null modifier fails here
            // and not on the Id access below.
            modifier.NotNull();

            Id = modifier.Id;
            Name = modifier.Description;

            // A selected item keeps only Id and Name; cost, calories and their strings stay null.
            if (isSelected)
            {
                return;
            }

            // A compare target switches the item to difference mode; without one it shows absolute
            // values.
            if (modifierToCompare is not null)
            {
                SetModelComparison(modifier, modifierToCompare);
            }
            else
            {
                SetModel(modifier);
            }
        }

        /// <summary>
        /// Gets the identifier of the size item.
        /// </summary>
        public string Id
        {
            get => _id;
            // An ordinal comparison skips assignment and notification when the value is unchanged;
            // the other string properties in this class follow the same pattern.
            private set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the Name of the size item.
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
        /// Gets the CustomizationTag of the size item.
        /// </summary>
        public CustomizationTag CustomizationTag
        {
            get => _customizationTag;
            private set
            {
                if (Equals(_customizationTag, value))
                {
                    return;
                }

                _customizationTag = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCalories of the modifier size item.
        /// </summary>
        public double? ItemCalories
        {
            get => _itemCalories;
            private set
            {
                // Nullable.Equals treats two nulls as equal and a null as different from any
                // value, so going from null to 0 still raises a notification.
                if (Nullable.Equals(_itemCalories, value))
                {
                    return;
                }

                _itemCalories = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCost of the modifier size item.
        /// </summary>
        public double? ItemCost
        {
            get => _itemCost;
            private set
            {
                if (Nullable.Equals(_itemCost, value))
                {
                    return;
                }

                _itemCost = value;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets the ItemCalories string value of the modifier size item.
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
        /// Gets the ItemCost string value of the modifier size item.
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
        /// Shows the modifier's own cost and calories, but a cost or calorie string is only written
        /// when that value exists and otherwise stays null.
        /// </summary>
        private void SetModel(Modifier modifier)
        {
            ItemCost = modifier.Cost;
            ItemCalories = modifier.Calories;

            if (ItemCost.HasValue)
            {
                ItemCostString = PriceFormatter.FormatPrice(ItemCost.Value);
            }

            if (ItemCalories.HasValue)
            {
                // With a cost present, the calories go through the header format text and the
                // formatter gets "{0}"; without a cost, the plain "{0}" format is used and the
                // formatter gets null.
                var format = ItemCost.HasValue
                    ? Strings.Product_HeaderCalories_FormatText
                    : "{0}";

                ItemCaloriesString = string.Format(format, CaloriesFormatter.FormatCaloriesDifference(ItemCalories, ItemCost.HasValue ? "{0}" : null));
            }
        }

        private void SetModelComparison(Modifier modifier, Modifier modifierToCompare)
        {
            // An unchanged modifier counts as the default; the null check on modifierToCompare
            // matters only because this method does not rely on the constructor's check.
            var isDefault = !modifier.IsChanged;
            var isModifierToCompareDefault = modifierToCompare is not null && !modifierToCompare.IsChanged;
            double? costOfSelected = modifierToCompare?.Cost;
            double? caloriesOfSelected = modifierToCompare?.Calories;

            // When the compare target is itself the default, its cost and calories are treated as
            // absent, so other items show their own values as the difference.
            if (isModifierToCompareDefault)
            {
                costOfSelected = null;
                caloriesOfSelected = null;
            }

            // Cost is computed first because UpdateCalories picks its format from
            // ItemCost.HasValue.
            UpdateCost(modifier.Cost, costOfSelected, isDefault);
            UpdateCalories(modifier.Calories, caloriesOfSelected, isDefault);
        }

        private void UpdateCost(
            double? cost,
            double? costOfSelected,
            bool isDefault)
        {
            // A default item shows the negated compare cost, for example a compared cost of 0.75
            // gives -0.75, or null when there is no compare cost.
            if (isDefault)
            {
                ItemCost = costOfSelected.HasValue
                    ? -costOfSelected.Value
                    : (double?)null;

                ItemCostString = PriceDifferenceFormatter.FormatPriceDifference(ItemCost);
            }
            else if (cost.HasValue || costOfSelected.HasValue)
            {
                // A missing side counts as 0, for example cost 1.50 against 0.50 gives 1.00, and a
                // null cost against 0.50 gives -0.50.
                ItemCost = cost.GetValueOrDefault() - costOfSelected.GetValueOrDefault();
                ItemCostString = PriceDifferenceFormatter.FormatPriceDifference(ItemCost);
            }
            else
            {
                // With neither side known, the cost is cleared and the string is set to empty
                // instead of being formatted.
                ItemCost = null;
                ItemCostString = string.Empty;
            }
        }

        private void UpdateCalories(
            double? calories,
            double? caloriesOfSelected,
            bool isDefault)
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

            // When ItemCalories ends up null, ItemCaloriesString is left as it was and is not
            // cleared.
            if (ItemCalories.HasValue)
            {
                var format = ItemCost.HasValue ? Strings.Product_HeaderCalories_FormatText : "{0}";

                ItemCaloriesString = string.Format(format, CaloriesFormatter.FormatCaloriesDifference(ItemCalories, ItemCost.HasValue ? "{0}" : null));
            }
        }
    }
}
