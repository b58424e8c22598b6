/*
 * Keeps an accessibility descriptor for one tip item, with its formatted name as the label, its
 * selection state, and a button trait. The descriptor is built when the decorator is created and
 * rebuilt whenever the item's Name or IsSelected changes. A change notification is raised only
 * when the new descriptor is not equal to the old one.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.OrderTips
{
    using Resources;

    public class OrderTipsItemAccessibilityDecorator : AccessibilityDecoratorBase<OrderTipsItemViewModel>
    {
        private AccessibilityDescriptor _itemAccessibilityDescriptor;

        public OrderTipsItemAccessibilityDecorator(OrderTipsItemViewModel viewModel) : base(viewModel)
        {
            // Built up front so a descriptor exists before any property change arrives.
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
        }

        public AccessibilityDescriptor ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set
            {
                // Whether a rebuild raises a notification depends on how AccessibilityDescriptor
                // implements Equals.
                if (Equals(_itemAccessibilityDescriptor, value))
                {
                    return;
                }

                _itemAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(ItemAccessibilityDescriptor));
            }
        }

        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            var label = string.Format(Strings.Accessibility_Tip_Format, ViewModel.Name);

            return new AccessibilityDescriptor
            {
                Label = label,
                IsSelected = ViewModel.IsSelected,
                Selectable = true,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }

        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            // Changes to other properties, such as TipValue or IsCustom, leave the descriptor
            // untouched.
            var containsName = IsViewModelPropertyChanged(
                propertyName,
                nameof(OrderTipsItemViewModel.Name),
                nameof(OrderTipsItemViewModel.IsSelected));

            if (containsName)
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }
        }
    }
}
