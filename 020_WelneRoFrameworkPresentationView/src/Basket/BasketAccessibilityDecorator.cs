/*
 * Exposes an accessibility descriptor for the basket bar that reflects the view model's item
 * count. The descriptor is built once in the constructor and rebuilt whenever the view model
 * reports an ItemCount change. The property setter raises a change notification only when the new
 * descriptor differs from the old one by Equals.
 */
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Basket
{
    public class BasketAccessibilityDecorator : AccessibilityDecoratorBase<BasketViewModel>
    {
        private AccessibilityDescriptor _basketAccessibilityDescriptor;

        public BasketAccessibilityDecorator(BasketViewModel viewModel)
            : base(viewModel)
        {
            BasketAccessibilityDescriptor = CreateBasketAccessibilityDescriptor();
        }

        public AccessibilityDescriptor BasketAccessibilityDescriptor
        {
            get => _basketAccessibilityDescriptor;
            private set
            {
                if (Equals(_basketAccessibilityDescriptor, value)) return;
                _basketAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(BasketAccessibilityDescriptor));
            }
        }

        /// <summary>
        /// The value text depends on the count: 0 or less leaves it empty, 1 gives the single-item
        /// string, and 3 formats the count into the plural text. Label, hint and button trait never
        /// vary.
        /// </summary>
        private AccessibilityDescriptor CreateBasketAccessibilityDescriptor()
        {
            var value = string.Empty;

            if (ViewModel.ItemCount > 0)
            {
                value = ViewModel.ItemCount > 1
                    ? string.Format(Strings.Accessibility_BasketBar_CountOfItems_FormatText, ViewModel.ItemCount)
                    : Strings.Accessibility_BasketBar_OneItem;
            }

            return new AccessibilityDescriptor
            {
                Label = Strings.Accessibility_BasketBar_Name,
                Value = value,
                Hint = Strings.Accessibility_BasketBar_Hint,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }

        /// <summary>
        /// Other property changes are ignored, since only ItemCount feeds the descriptor.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(propertyName, nameof(BasketViewModel.ItemCount)))
            {
                BasketAccessibilityDescriptor = CreateBasketAccessibilityDescriptor();
            }
        }
    }
}
