/*
 * Turns one Modifier into display state for a customization row: id, image, name, quantity text,
 * cost, calories and a tag. The constructor and later refreshes both run UpdateModel, so a new row
 * and an updated row are built the same way. Setters are private and raise a change only on a
 * differing value, so reapplying the same modifier raises nothing. The cost and calories setters
 * also keep their formatted strings in step. For a changed modifier that has nested modifiers,
 * cost and calories add the modifier's own value to that of its first unchanged nested modifier.
 */
using System;
using System.Linq;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationInfoItemViewModel : ViewModel
    {
        /// <summary>
        /// Running UpdateModel here means every property is filled before any binding can read it.
        /// </summary>
        public ProductCustomizationInfoItemViewModel(Modifier modifier)
        {
            UpdateModel(modifier);
        }

        private string? id;
        public string? Id
        {
            get => id;
            private set
            {
                if (string.Equals(id, value, StringComparison.Ordinal))
                {
                    return;
                }

                id = value;
                RaisePropertyChanged();
            }
        }

        private string? imageIdentifier;
        public string? ImageIdentifier
        {
            get => imageIdentifier;
            private set
            {
                if (string.Equals(imageIdentifier, value, StringComparison.Ordinal))
                {
                    return;
                }

                imageIdentifier = value;
                RaisePropertyChanged();
            }
        }

        private string? name;
        public string? Name
        {
            get => name;
            private set
            {
                if (string.Equals(name, value, StringComparison.Ordinal))
                {
                    return;
                }

                name = value;
                RaisePropertyChanged();
            }
        }

        private string? itemQuantityName;
        public string? ItemQuantityName
        {
            get => itemQuantityName;
            private set
            {
                if (string.Equals(itemQuantityName, value, StringComparison.Ordinal))
                {
                    return;
                }

                itemQuantityName = value;
                RaisePropertyChanged();
            }
        }

        private CustomizationTag? customizationTag;
        public CustomizationTag? CustomizationTag
        {
            get => customizationTag;
            private set
            {
                if (Equals(customizationTag, value))
                {
                    return;
                }

                customizationTag = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Backing value for ItemCalories; ItemCaloriesString is always derived from it in the
        /// ItemCalories setter and is never set elsewhere.
        /// </summary>
        private double? _itemCalories;

        private string? itemCaloriesString;
        public string? ItemCaloriesString
        {
            get => itemCaloriesString;
            private set
            {
                if (string.Equals(itemCaloriesString, value, StringComparison.Ordinal))
                {
                    return;
                }

                itemCaloriesString = value;
                RaisePropertyChanged();
            }
        }

        private double? _itemCost;

        private string? itemPriceString;
        public string? ItemPriceString
        {
            get => itemPriceString;
            private set
            {
                if (string.Equals(itemPriceString, value, StringComparison.Ordinal))
                {
                    return;
                }

                itemPriceString = value;
                RaisePropertyChanged();
            }
        }

        public double? ItemCalories
        {
            get => _itemCalories;
            private set
            {
                // Nullable comparison treats null == null as equal, so assigning null to an item
                // that already has no calories neither reformats nor notifies.
                if (ItemCalories == value)
                {
                    return;
                }

                _itemCalories = value;
                // The formatted string is set before ItemCalories raises its own change, so a
                // listener reacting to ItemCalories already sees the new text.
                ItemCaloriesString = CaloriesFormatter.FormatCalories(_itemCalories);
                RaisePropertyChanged();
            }
        }

        public double? ItemCost
        {
            get => _itemCost;
            private set
            {
                if (ItemCost == value)
                {
                    return;
                }

                _itemCost = value;
                // A null cost gives an empty price string instead of being formatted; the cast
                // below is reached only when a value is present.
                if (value is not null)
                {
                    ItemPriceString = PriceFormatter.FormatPrice((double)_itemCost);
                }
                else
                {
                    ItemPriceString = string.Empty;
                }

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Fields are copied first, then cost and calories are derived, then the tag; the tag step
        /// reads modifier.Description and Modifiers directly, not the properties set above.
        /// </summary>
        public void UpdateModel(Modifier modifier)
        {
            Id = modifier.Id;
            ImageIdentifier = modifier.Image;
            Name = modifier.Name;
            ItemQuantityName = modifier.Description;
            UpdateCost(modifier);
            UpdateCalories(modifier);
            UpdateCustomizationTag(modifier);
        }

        private void UpdateCost(Modifier modifier)
        {
            // Example: a changed modifier with Cost 1.5 whose first nested modifier with IsChanged
            // false has Cost 2.0 gives ItemCost 3.5. If only one side has a cost the other counts
            // as 0; if neither has one, or no unchanged nested modifier exists and the own cost is
            // null, ItemCost becomes null.
            if (modifier.Modifiers.Any() && modifier.IsChanged)
            {
                var unchangedParentModifier = modifier.Modifiers.FirstOrDefault(m => !m.IsChanged);
                if (unchangedParentModifier?.Cost is null && modifier.Cost is null)
                {
                    ItemCost = null;
                }
                else
                {
                    ItemCost = (modifier.Cost ?? 0) + (unchangedParentModifier?.Cost ?? 0);
                }
            }
            else
            {
                // An unchanged modifier, or one with no nested modifiers, shows its own cost as
                // is, null included.
                ItemCost = modifier.Cost;
            }
        }

        private void UpdateCalories(Modifier modifier)
        {
            // Same rule as the cost: for example own Calories 120 with an unchanged nested
            // modifier lacking calories gives 120, and both missing gives null.
            if (modifier.Modifiers.Any() && modifier.IsChanged)
            {
                var unchangedParentModifier = modifier.Modifiers.FirstOrDefault(m => !m.IsChanged);
                if (unchangedParentModifier?.Calories is null && modifier.Calories is null)
                {
                    ItemCalories = null;
                }
                else
                {
                    ItemCalories = (modifier.Calories ?? 0) + (unchangedParentModifier?.Calories ?? 0);
                }
            }
            else
            {
                ItemCalories = modifier.Calories;
            }
        }

        private void UpdateCustomizationTag(Modifier modifier)
        {
            // An unchanged modifier always gets the None tag; only changed modifiers are mapped by
            // action kind.
            if (modifier.IsChanged)
            {
                // Cases match exact flag combinations, so Remove alone and Remove with
                // ChangeQuantity both give Removed, while Add with ChangeQuantity gives Added only
                // when the modifier's id equals the id of its first nested modifier.
                switch (modifier.CustomizationActionKind)
                {
                    case CustomizationActionKind.Swap:
                        CustomizationTag = CustomizationTag.Replaced;
                        break;
                    case CustomizationActionKind.Remove:
                        CustomizationTag = CustomizationTag.Removed;
                        break;
                    case CustomizationActionKind.Add:
                        CustomizationTag = CustomizationTag.Added;
                        break;
                    case CustomizationActionKind.Remove | CustomizationActionKind.ChangeQuantity:
                        CustomizationTag = CustomizationTag.Removed;
                        break;
                    case CustomizationActionKind.Add | CustomizationActionKind.ChangeQuantity
                        when string.Equals(modifier.Id, modifier.Modifiers.FirstOrDefault()?.Id):
                        CustomizationTag = CustomizationTag.Added;
                        break;
                    // Any other combination containing ChangeQuantity, such as Add with
                    // ChangeQuantity where the ids differ, gets a tag built from the description;
                    // kinds without ChangeQuantity leave CustomizationTag at its previous value.
                    default:
                        if (modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity))
                        {
                            CustomizationTag = new CustomizationTag(modifier.Description);
                        }

                        break;
                }
            }
            else
            {
                CustomizationTag = CustomizationTag.None;
            }
        }
    }
}
