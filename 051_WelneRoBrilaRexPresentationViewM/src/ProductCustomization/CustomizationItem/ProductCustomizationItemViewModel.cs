/*
 * Presents one modifier of a product being customized as a bindable row: name, image, quantity
 * text, price and calorie strings, an action kind and a customization tag. UpdateModel copies and
 * derives all of these from a Modifier and can be called again to refresh the same row. Each
 * private setter returns early on an unchanged value and otherwise raises change notifications.
 * Both commands send the row's Id and an action through one weakly held callback, invoking it only
 * while its target can still be obtained.
 */
using System;
using System.Linq;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem
{
    public class ProductCustomizationItemViewModel : ViewModel
    {
        /// <summary>
        /// Shared by both commands; TryGetTarget is checked before every invocation, so a collected
        /// target makes the commands do nothing.
        /// </summary>
        private readonly WeakAction<ItemCustomizationParameters> _customizeWeakAction;
        private double? _itemCost;
        private double? _itemCalories;

        private string _id;
        private string _imageIdentifier;
        private string _name;
        private bool _isIncluded;
        private string _itemQuantityName;
        private string _itemPriceString;
        private string _itemCaloriesString;
        private CustomizationActionKind _customizationActionKind;
        private CustomizationTag _customizationTag;
        private string _state;

        /// <summary>
        /// IsIncluded is set before UpdateModel because the calorie text, the action kind and State
        /// all branch on it. Setting it afterwards would format those for the wrong mode, since it
        /// is never recomputed. The decorator is created last so it sees a populated row.
        /// </summary>
        public ProductCustomizationItemViewModel(WeakAction<ItemCustomizationParameters> customizeAction, Modifier modifier, bool isIncluded)
        {
            _customizeWeakAction = customizeAction;
            IsIncluded = isIncluded;

            UpdateModel(modifier);
            AccessibilityDecorator = new ProductCustomizationItemAccessibilityDecorator(this);
        }

        public Command CustomizeItemCommand => CommandProvider.Get(CustomizeAction);

        public Command ChangeQuantityCommand => CommandProvider.Get(ChangeQuantityAction);

        public string Id
        {
            get => _id;
            private set
            {
                if (string.Equals(_id, value, StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;

                // Bindings to both commands are refreshed as well, since each command sends the
                // current Id.
                RaisePropertyChanged(nameof(CustomizeItemCommand));
                RaisePropertyChanged(nameof(ChangeQuantityCommand));
                RaisePropertyChanged(nameof(Id));
            }
        }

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
                RaisePropertyChanged(nameof(ImageIdentifier));
            }
        }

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
                RaisePropertyChanged(nameof(Name));
            }
        }

        public bool IsIncluded
        {
            get => _isIncluded;
            private set
            {
                if (_isIncluded == value)
                {
                    return;
                }

                _isIncluded = value;
                RaisePropertyChanged(nameof(IsIncluded));
            }
        }

        public string ItemQuantityName
        {
            get => _itemQuantityName;
            private set
            {
                if (string.Equals(_itemQuantityName, value, StringComparison.Ordinal))
                {
                    return;
                }

                _itemQuantityName = value;
                RaisePropertyChanged(nameof(ItemQuantityName));
            }
        }

        public string ItemPriceString
        {
            get => _itemPriceString;
            private set
            {
                if (string.Equals(_itemPriceString, value, StringComparison.Ordinal))
                {
                    return;
                }

                _itemPriceString = value;
                RaisePropertyChanged(nameof(ItemPriceString));
            }
        }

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
                RaisePropertyChanged(nameof(ItemCaloriesString));
            }
        }

        public double? ItemCost
        {
            get => _itemCost;
            private set
            {
                if (Nullable.Equals(ItemCost, value))
                {
                    return;
                }

                _itemCost = value;
                // ItemPriceString is set nowhere else, so a null cost shows an empty price instead
                // of leaving the previous text.
                if (value != null)
                {
                    ItemPriceString = PriceFormatter.FormatPrice(_itemCost.Value);
                }
                else
                {
                    ItemPriceString = string.Empty;
                }

                RaisePropertyChanged(nameof(ItemCost));
            }
        }

        public double? ItemCalories
        {
            get => _itemCalories;
            private set
            {
                if (Nullable.Equals(ItemCalories, value))
                {
                    return;
                }

                // Calories are stored as absolute values, so -120 becomes 120. The early return
                // compares the incoming signed value with the stored absolute one, so setting -120
                // again notifies again. Included rows format the plain amount, others format it as
                // a difference.
                _itemCalories = value == null
                    ? default(double?)
                    : Math.Abs(value.Value);
                if (IsIncluded)
                {
                    ItemCaloriesString = CaloriesFormatter.FormatCalories(_itemCalories);
                }
                else
                {
                    ItemCaloriesString = CaloriesFormatter.FormatCaloriesDifference(_itemCalories);
                }

                RaisePropertyChanged(nameof(ItemCalories));
            }
        }

        public CustomizationActionKind CustomizationActionKind
        {
            get => _customizationActionKind;
            private set
            {
                if (_customizationActionKind == value)
                {
                    return;
                }

                _customizationActionKind = value;
                // Both commands depend on the kind: CustomizeAction masks out ChangeQuantity, and
                // ChangeQuantityAction requires it. Their bindings are therefore refreshed along
                // with the kind.
                RaisePropertyChanged(nameof(CustomizeItemCommand));
                RaisePropertyChanged(nameof(ChangeQuantityCommand));
                RaisePropertyChanged(nameof(CustomizationActionKind));
            }
        }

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
                RaisePropertyChanged(nameof(CustomizationTag));
            }
        }

        public string State
        {
            get => _state;
            private set
            {
                if (string.Equals(_state, value, StringComparison.Ordinal))
                {
                    return;
                }

                _state = value;
                RaisePropertyChanged(nameof(State));
            }
        }

        public ProductCustomizationItemAccessibilityDecorator AccessibilityDecorator { get; }

        /// <summary>
        /// Can be called repeatedly on the same row; only properties whose values differ raise
        /// notifications. Modifier.Modifiers is enumerated by the cost and calorie steps, so it
        /// must not be null.
        /// </summary>
        public void UpdateModel(Modifier modifier)
        {
            Id = modifier.Id;
            ImageIdentifier = modifier.Image;
            Name = modifier.Name;
            ItemQuantityName = modifier.Description;
            UpdateCost(modifier);
            UpdateCalories(modifier);
            UpdateCustomizationActionKind(modifier);
            UpdateCustomizationTag(modifier);
        }

        private void UpdateCost(Modifier modifier)
        {
            // For a changed modifier with sub-modifiers, the price is its own cost plus that of
            // the first unchanged sub-modifier. For example, 0.50 plus a default of 1.25 gives
            // 1.75. The result is null only when both sides are null; otherwise a missing side
            // counts as 0.
            if (modifier.Modifiers.Any() && modifier.IsChanged)
            {
                var defaultActionModifier = modifier.Modifiers.FirstOrDefault(m => !m.IsChanged);
                ItemCost = defaultActionModifier?.Cost == null && modifier.Cost == null
                    ? default(double?)
                    : (modifier.Cost ?? 0) + (defaultActionModifier?.Cost ?? 0);
            }
            else
            {
                ItemCost = modifier.Cost;
            }
        }

        private void UpdateCalories(Modifier modifier)
        {
            // Same rule as UpdateCost applied to calories. For example, 30 plus a default
            // sub-modifier of -80 gives -50, which the ItemCalories setter stores as 50.
            if (modifier.Modifiers.Any() && modifier.IsChanged)
            {
                var defaultActionModifier = modifier.Modifiers.FirstOrDefault(m => !m.IsChanged);
                ItemCalories = defaultActionModifier?.Calories == null && modifier.Calories == null
                    ? default(double?)
                    : (modifier.Calories ?? 0) + (defaultActionModifier?.Calories ?? 0);
            }
            else
            {
                ItemCalories = modifier.Calories;
            }
        }

        private void UpdateCustomizationTag(Modifier modifier)
        {
            // Unchanged modifiers get no tag. Changed ones map their action kind to a tag, and
            // quantity changes use the modifier's Description as the tag text.
            if (modifier.IsChanged)
            {
                var kind = modifier.CustomizationActionKind;
                switch (kind)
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
                    // The action kind is used as flags, so combined values need their own cases; a
                    // quantity change combined with a removal is tagged Removed.
                    case CustomizationActionKind.ChangeQuantity | CustomizationActionKind.Remove:
                        CustomizationTag = CustomizationTag.Removed;
                        break;
                    case CustomizationActionKind.ChangeQuantity | CustomizationActionKind.Add:
                        // A quantity change combined with an add is tagged Added only when the
                        // first sub-modifier has the same Id. Otherwise the Description becomes
                        // the tag. The comparison is ordinal and treats two nulls as equal, so a
                        // null Id with no sub-modifiers also counts as Added.
                        if (string.Equals(modifier.Id, modifier.Modifiers.FirstOrDefault()?.Id))
                        {
                            CustomizationTag = CustomizationTag.Added;
                        }
                        else
                        {
                            CustomizationTag = new CustomizationTag(modifier.Description);
                        }
                        break;
                    default:
                        // Any other combination containing ChangeQuantity is tagged with the
                        // Description. Remaining kinds, None among them, leave the previous tag
                        // unchanged, which matters when UpdateModel refreshes an existing row.
                        if (kind.HasFlag(CustomizationActionKind.ChangeQuantity))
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

            // Included rows show no state text; other rows show the tag's name, so State follows
            // the tag just computed.
            State = IsIncluded ? string.Empty : CustomizationTag.Name;
        }

        private void UpdateCustomizationActionKind(Modifier modifier)
        {
            // A row that is not included and whose action contains Add gets None, which makes both
            // commands do nothing.
            if (!IsIncluded && modifier.CustomizationActionKind.HasFlag(CustomizationActionKind.Add))
            {
                CustomizationActionKind = CustomizationActionKind.None;
            }
            else
            {
                CustomizationActionKind = modifier.CustomizationActionKind;
            }
        }

        private void CustomizeAction()
        {
            // ChangeQuantity is masked out only for the check. A kind of ChangeQuantity alone does
            // nothing here, but ChangeQuantity combined with Remove still fires and passes the
            // full combined kind as Action.
            var actionKind = CustomizationActionKind & ~CustomizationActionKind.ChangeQuantity;
            if (_customizeWeakAction.TryGetTarget(out var target) && actionKind != CustomizationActionKind.None)
            {
                var parameters = new ItemCustomizationParameters
                {
                    Id = Id,
                    Action = CustomizationActionKind
                };

                _customizeWeakAction.Invoke(target, parameters);
            }
        }

        private void ChangeQuantityAction()
        {
            // Sends ChangeQuantity alone as the action, dropping any other flags present in the
            // row's kind.
            if (CustomizationActionKind.HasFlag(CustomizationActionKind.ChangeQuantity) && _customizeWeakAction.TryGetTarget(out var target))
            {
                var parameters = new ItemCustomizationParameters
                {
                    Id = Id,
                    Action = CustomizationActionKind.ChangeQuantity
                };

                _customizeWeakAction.Invoke(target, parameters);
            }
        }
    }
}
