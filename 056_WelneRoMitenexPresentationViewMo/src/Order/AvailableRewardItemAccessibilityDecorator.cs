/*
 * Keeps an accessibility descriptor for one reward row in step with the row's view model. The
 * descriptor is built in the constructor and rebuilt when Title, Description or IsApplied changes.
 * A change is raised only when the new descriptor differs from the old one by Equals.
 */
using WelneRo.Framework.Presentation.Views;

namespace WelneRo.Mitenex.Presentation.ViewModels.Order
{
    /// <summary>
    /// Reads a reward row as its title and terms, selected while the reward is applied.
    /// </summary>
    public class AvailableRewardItemAccessibilityDecorator : AccessibilityDecoratorBase<AvailableRewardItemViewModel>
    {
        private AccessibilityDescriptor _itemAccessibilityDescriptor;

        public AvailableRewardItemAccessibilityDecorator(AvailableRewardItemViewModel viewModel)
            : base(viewModel)
        {
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set
            {
                if (Equals(_itemAccessibilityDescriptor, value))
                {
                    return;
                }

                _itemAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(ItemAccessibilityDescriptor));
            }
        }

        /// <summary>
        /// Changes to any other view-model property leave the descriptor unchanged.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(
                propertyName,
                nameof(AvailableRewardItemViewModel.Title),
                nameof(AvailableRewardItemViewModel.Description),
                nameof(AvailableRewardItemViewModel.IsApplied)))
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }
        }

        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            // The label joins the title and the terms with a comma and a space. For example, title
            // Free drink with terms One per order reads Free drink, One per order. Null or empty
            // terms leave the title alone. The row is always selectable and is announced as a
            // button.
            return new AccessibilityDescriptor
            {
                Label = string.IsNullOrEmpty(ViewModel.Description) ? ViewModel.Title : $"{ViewModel.Title}, {ViewModel.Description}",
                Selectable = true,
                IsSelected = ViewModel.IsApplied,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }
    }
}
