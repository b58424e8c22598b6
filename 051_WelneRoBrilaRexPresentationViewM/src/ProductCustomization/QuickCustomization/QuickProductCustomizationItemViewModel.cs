/*
 * Represents one modifier row in the quick customization list and derives its text, action kind
 * and checked state from a Modifier. The constructor and UpdateModel fill the row from a model,
 * while UpdateViewModel copies the display state of another row into this one. These updates write
 * the checked state through its field, so only a change through IsChecked reaches the
 * customization callback. That callback is held as a WeakAction. It receives the row's Id, action
 * kind and AdditionalInfo whenever IsChecked changes or CustomizeCommand runs.
 */
using WelneRo.Framework.Domain.Utils;
using WelneRo.BrilaRex.Application.Services.Menu.Models;
using WelneRo.BrilaRex.Common.Resources;

using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using FlexiMvvm.Weak.Delegates;
using WelneRo.BrilaRex.Application.Utils;
using ModifiersGroup = WelneRo.BrilaRex.Application.Services.Menu.Models.ModifiersGroup;
using Modifier = WelneRo.BrilaRex.Application.Services.Menu.Models.Modifier;
using WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.CustomizationItem;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ProductCustomization.QuickCustomization
{
    public class QuickProductCustomizationItemViewModel : ViewModel
    {
        private readonly WeakAction<ItemCustomizationParameters> _customizationAction;
        private bool _isChecked;

        public QuickProductCustomizationItemViewModel(
            WeakAction<ItemCustomizationParameters> customizationAction,
            Modifier modifier,
            bool isIncluded,
            bool isSelected = false,
            bool isSingleOption = false,
            string additionalInfo = null)
        {
            _customizationAction = customizationAction;
            // IsIncluded is set only here, so later UpdateModel or UpdateViewModel calls leave it
            // unchanged.
            IsIncluded = isIncluded;
            UpdateModel(modifier, isSelected, isSingleOption, additionalInfo);
        }

        public string Id
        {
            get => _id;
            private set
            {
                if (string.Equals(_id, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _id = value;
                // CustomizeCommand is announced as changed too, so bindings re-read the command
                // whenever a value it sends changes.
                RaisePropertyChanged(nameof(CustomizeCommand));
                RaisePropertyChanged(nameof(Id));
            }
        }

        public string Name
        {
            get => _name;
            private set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public string CostAndCaloriesText
        {
            get => _costAndCaloriesText;
            private set
            {
                if (string.Equals(_costAndCaloriesText, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _costAndCaloriesText = value;
                RaisePropertyChanged(nameof(CostAndCaloriesText));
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
                RaisePropertyChanged(nameof(CustomizeCommand));
                RaisePropertyChanged(nameof(CustomizationActionKind));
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

        public bool IsSingleOption
        {
            get => _isSingleOption;
            private set
            {
                if (_isSingleOption == value)
                {
                    return;
                }

                _isSingleOption = value;
                RaisePropertyChanged(nameof(IsSingleOption));
            }
        }

        /// <summary>
        /// Runs the same callback as toggling IsChecked, but leaves the checked state unchanged.
        /// </summary>
        public Command CustomizeCommand => CommandProvider.Get(CustomizeAction);

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked == value)
                {
                    return;
                }

                _isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
                // Any change made here, whether from a binding or from code, runs the
                // customization callback after the notification. Model updates write the field
                // instead, so they do not trigger it.
                CustomizeAction();
            }
        }

        private string _id;
        private string _name;
        private string _costAndCaloriesText;
        private CustomizationActionKind _customizationActionKind;
        private bool _isIncluded;
        private bool _isSingleOption;
        private string _additionalInfo;

        public string AdditionalInfo
        {
            get => _additionalInfo;
            private set
            {
                if (string.Equals(_additionalInfo, value, System.StringComparison.Ordinal))
                {
                    return;
                }

                _additionalInfo = value;
                RaisePropertyChanged(nameof(CustomizeCommand));
                RaisePropertyChanged(nameof(AdditionalInfo));
            }
        }

        public void UpdateModel(Modifier modifier, bool isSelected = false, bool isSingleOption = false, string additionalInfo = null)
        {
            Id = modifier.Id;
            Name = modifier.Name;
            AdditionalInfo = additionalInfo;
            UpdateState(modifier, isSelected, isSingleOption);
            UpdateInfo(modifier);
        }

        /// <summary>
        /// Copies every display value except IsIncluded. The other row's checked state is kept only
        /// for swap modifiers; for all other kinds it is recomputed from the copied action kind.
        /// </summary>
        public void UpdateViewModel(QuickProductCustomizationItemViewModel viewModel)
        {
            Id = viewModel.Id;
            Name = viewModel.Name;
            AdditionalInfo = viewModel.AdditionalInfo;
            CustomizationActionKind = viewModel.CustomizationActionKind;
            CostAndCaloriesText = viewModel.CostAndCaloriesText;
            IsSingleOption = viewModel.IsSingleOption;

            // Same rule as in UpdateState, written to the field so the callback does not fire.
            _isChecked = CustomizationActionKind.HasFlag(CustomizationActionKind.Swap)
                ? viewModel.IsChecked
                : !CustomizationActionKind.HasFlag(CustomizationActionKind.Add);

            RaisePropertyChanged(nameof(IsChecked));
        }

        private void UpdateInfo(Modifier modifier)
        {
            // Cost text appears only when Cost has a value.
            var cost = modifier.Cost.HasValue ? PriceFormatter.FormatPrice(modifier.Cost.Value) : string.Empty;
            // Calories use the header format text when a cost is shown and the formatter's other
            // overload when it is not; with neither value the text is empty.
            var calories = modifier.Cost.HasValue
                ? (modifier.Calories.HasValue ? CaloriesFormatter.FormatCalories(modifier.Calories.Value, Strings.Product_HeaderCalories_FormatText) : string.Empty)
                : (modifier.Calories.HasValue ? CaloriesFormatter.FormatCalories(modifier.Calories.Value) : string.Empty);

            // No separator is added between the two parts, so a modifier with a cost but no
            // calories shows just the formatted price.
            CostAndCaloriesText = $"{cost}{calories}";
        }

        private void UpdateState(Modifier modifier, bool isSelected = false, bool isSingleOption = false)
        {
            CustomizationActionKind = modifier.CustomizationActionKind;
            IsSingleOption = isSingleOption;

            // Swap modifiers take the caller's selection. Otherwise a modifier is checked when it
            // lacks the Add flag: a kind with Add but not Swap starts unchecked, and a kind with
            // neither flag starts checked.
            _isChecked = CustomizationActionKind.HasFlag(CustomizationActionKind.Swap)
                ? isSelected
                : !CustomizationActionKind.HasFlag(CustomizationActionKind.Add);

            // Raised by hand because the field was written directly.
            RaisePropertyChanged(nameof(IsChecked));
        }

        private void CustomizeAction()
        {
            // Nothing is sent if the callback's target can no longer be obtained.
            if (_customizationAction.TryGetTarget(out var target))
            {
                var args = new ItemCustomizationParameters
                {
                    Id = Id,
                    Action = CustomizationActionKind,
                    AdditionalInfo = AdditionalInfo
                };

                _customizationAction.Invoke(target, args);
            }
        }
    }
}
