/*
 * Wraps one menu modifier as a checkable option. The constructor and UpdateModel copy Id, Name,
 * action kind and a cost-and-calories line from a Modifier, while UpdateViewModel copies the same
 * values from another option item. The checked state comes from the customization action kind
 * flags; only Swap items keep a selection passed in from outside. Toggling IsChecked or running
 * CustomizeCommand sends the item's Id and action kind to a weakly held callback, which runs only
 * while its target is still alive.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductDetails.Options
{
    public class OptionItemViewModel : ViewModel
    {
        /// <summary>
        /// Held weakly so this item does not keep the callback's owner alive; see CustomizeAction.
        /// </summary>
        private readonly WeakAction<ItemCustomizationParameters> _customizationAction;
        private string _id;
        private string _name;
        private string _costAndCaloriesText;
        private CustomizationActionKind _customizationActionKind;
        private bool _isChecked;

        public OptionItemViewModel(
            WeakAction<ItemCustomizationParameters> customizationAction, Modifier modifier, bool isSelected = false)
        {
            _customizationAction = customizationAction;
            UpdateModel(modifier, isSelected);
        }

        public string Id
        {
            get => _id;
            private set => Set(
                ref _id,
                value,
                s =>
                {
                    // The command's action sends the current Id, so bindings on CustomizeCommand
                    // are notified along with Id.
                    s.RaisePropertyChanged(nameof(CustomizeCommand));
                    s.RaisePropertyChanged(nameof(Id));
                });
        }

        public string Name
        {
            get => _name;
            private set => Set(ref _name, value, s => s.RaisePropertyChanged(nameof(Name)));
        }

        public string CostAndCaloriesText
        {
            get => _costAndCaloriesText;
            private set => Set(ref _costAndCaloriesText, value, s => s.RaisePropertyChanged(nameof(CostAndCaloriesText)));
        }

        public CustomizationActionKind CustomizationActionKind
        {
            get => _customizationActionKind;
            private set => Set(
                ref _customizationActionKind,
                value,
                s =>
                {
                    s.RaisePropertyChanged(nameof(CustomizeCommand));
                    s.RaisePropertyChanged(nameof(CustomizationActionKind));
                });
        }

        /// <summary>
        /// Obtained from CommandProvider; running it calls CustomizeAction without touching
        /// IsChecked.
        /// </summary>
        public Command CustomizeCommand => CommandProvider.Get(CustomizeAction);

        public bool IsChecked
        {
            get => _isChecked;

            set
            {
                // The callback fires only on a real change, so binding the same value again does
                // not trigger a customization.
                if (_isChecked == value)
                {
                    return;
                }

                // The callback runs before the field changes; it receives the Id and action kind,
                // not the new checked state.
                CustomizeAction();
                _isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }

        /// <summary>
        /// Order matters: Id and Name first, then UpdateState sets the action kind that decides
        /// IsChecked, then UpdateInfo rebuilds the text.
        /// </summary>
        public void UpdateModel(Modifier modifier, bool isSelected = false)
        {
            Id = modifier.Id;
            Name = modifier.Name;
            UpdateState(modifier, isSelected);
            UpdateInfo(modifier);
        }

        public void UpdateViewModel(OptionItemViewModel viewModel)
        {
            Id = viewModel.Id;
            Name = viewModel.Name;
            CustomizationActionKind = viewModel.CustomizationActionKind;
            CostAndCaloriesText = viewModel.CostAndCaloriesText;
            // Same rule as UpdateState: a Swap item takes the other item's checked state, and any
            // other item is checked unless its kind includes Add. The field is written directly,
            // so no customization callback fires.
            _isChecked = CustomizationActionKind.HasFlag(CustomizationActionKind.Swap)
                ? viewModel.IsChecked
                : !CustomizationActionKind.HasFlag(CustomizationActionKind.Add);

            RaisePropertyChanged(nameof(IsChecked));
        }

        private void UpdateInfo(Modifier modifier)
        {
            // A missing cost yields an empty string, so the combined text is then only the
            // calories part.
            var cost = modifier.Cost.HasValue
                ? PriceFormatter.FormatPrice(modifier.Cost.Value)
                : string.Empty;

            // Cost and calories both present: calories use the header format text. Calories only:
            // the default calories format. No calories: empty. For example, a cost with no
            // calories gives just the formatted price.
            var calories = modifier.Cost.HasValue && modifier.Calories.HasValue
                ? CaloriesFormatter.FormatCalories(modifier.Calories.Value, Strings.Product_HeaderCalories_FormatText)
                : modifier.Calories.HasValue
                    ? CaloriesFormatter.FormatCalories(modifier.Calories.Value)
                    : string.Empty;

            CostAndCaloriesText = cost + calories;
        }

        private void UpdateState(Modifier modifier, bool isSelected = false)
        {
            CustomizationActionKind = modifier.CustomizationActionKind;
            // Example: kind includes Swap, so checked equals isSelected; kind has Add without
            // Swap, so unchecked; any other kind is checked. The field is set directly and the
            // notification raised by hand, bypassing the IsChecked setter.
            _isChecked = CustomizationActionKind.HasFlag(CustomizationActionKind.Swap) ? isSelected : !CustomizationActionKind.HasFlag(CustomizationActionKind.Add);
            RaisePropertyChanged(nameof(IsChecked));
        }

        private void CustomizeAction()
        {
            // If the callback's target has been collected, nothing is sent.
            if (_customizationAction.TryGetTarget(out var target))
            {
                var arg = new ItemCustomizationParameters
                {
                    Id = Id,
                    Action = CustomizationActionKind
                };

                _customizationAction.Invoke(target, arg);
            }
        }
    }
}
