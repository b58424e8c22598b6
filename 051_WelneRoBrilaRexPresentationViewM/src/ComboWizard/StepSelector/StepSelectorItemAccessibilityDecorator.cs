/*
 * Builds the screen-reader descriptor for one wizard step and rebuilds it whenever the step's
 * number, description or selection changes. The constructor creates the first descriptor. The base
 * class passes view model property changes to OnViewModelPropertyChanged. Each rebuild replaces
 * the whole descriptor through the private setter, which raises a change notification only when
 * the new descriptor differs from the current one.
 */
using WelneRo.BrilaRex.Common.Resources;
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ComboWizard.StepSelector
{
    /// <summary>
    /// Keeps a screen-reader descriptor of a wizard step (its number, what it holds and whether it
    /// is selected) in step with the step.
    /// </summary>
    public class StepSelectorItemAccessibilityDecorator : AccessibilityDecoratorBase<StepSelectorItemViewModel>
    {
        private AccessibilityDescriptor _itemAccessibilityDescriptor;

        public StepSelectorItemAccessibilityDecorator(StepSelectorItemViewModel viewModel) : base(viewModel)
        {
            // The descriptor is built at once, so the property is never null before the first view
            // model change arrives.
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set
            {
                // Static Equals calls the descriptor's own Equals, so a freshly built descriptor
                // counts as a change unless AccessibilityDescriptor defines value equality.
                if (Equals(_itemAccessibilityDescriptor, value))
                {
                    return;
                }

                _itemAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(ItemAccessibilityDescriptor));
            }
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Other property changes are ignored, because the label and the selection state draw
            // only on these three.
            if (IsViewModelPropertyChanged(propertyName, nameof(ViewModel.Number), nameof(ViewModel.Description), nameof(ViewModel.IsSelected)))
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }
        }

        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            // A new descriptor is built on every rebuild. The number and description are passed to
            // the format string as its first and second arguments. Selectable is always true, and
            // only IsSelected follows the step's state.
            return new AccessibilityDescriptor
            {
                Label = string.Format(Strings.Accessibility_ComboWizard_StepSelector_FormatText, ViewModel.Number, ViewModel.Description),
                Hint = Strings.Accessibility_ComboWizard_StepSelector_Hint,
                Selectable = true,
                IsSelected = ViewModel.IsSelected,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }
    }
}
