
/*
 * Builds a screen-reader descriptor for one upsell product item from the wrapped view model's
 * title, cost and calories. The constructor computes it once, and OnViewModelPropertyChanged
 * rebuilds it when one of those three properties is reported as changed. The setter raises a
 * change notification only when the new descriptor is not equal to the stored one.
 */
namespace WelneRo.Framework.Presentation.Views.UpSell
{
    /// <summary>
    /// Product upsell item view model accessibility decorator.
    /// </summary>
    public class ProductUpSellItemAccessibilityDecorator : AccessibilityDecoratorBase<ProductUpSellItemViewModel>
    {
        private AccessibilityDescriptor _upSellItemAccessibilityDescriptor;

        /// <inheritdoc />
        public ProductUpSellItemAccessibilityDecorator(ProductUpSellItemViewModel viewModel)
            : base(viewModel)
        {
            // The field is still null here, so this first assignment never counts as equal and
            // always raises a property-changed notification.
            UpSellItemAccessibilityDescriptor = GetUpSellItemAccessibilityDescriptor();
        }

        /// <summary>
        /// The Upsell item accessibility descriptor.
        /// </summary>
        public AccessibilityDescriptor UpSellItemAccessibilityDescriptor
        {
            get => _upSellItemAccessibilityDescriptor;

            private set
            {
                if (Equals(_upSellItemAccessibilityDescriptor, value))
                {
                    return;
                }

                _upSellItemAccessibilityDescriptor = value;
                RaisePropertyChanged(nameof(UpSellItemAccessibilityDescriptor));
            }
        }

        /// <inheritdoc/>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(
                propertyName,
                nameof(ProductUpSellItemViewModel.Title),
                nameof(ProductUpSellItemViewModel.Cost),
                nameof(ProductUpSellItemViewModel.Calories)))
            {
                UpSellItemAccessibilityDescriptor = GetUpSellItemAccessibilityDescriptor();
            }
        }

        /// <summary>
        /// The label joins the three strings with commas and spaces, so title "Fries", cost "1.99"
        /// and calories "230" give "Fries, 1.99, 230". The item is announced as a button with a
        /// fixed hint.
        /// </summary>
        private AccessibilityDescriptor GetUpSellItemAccessibilityDescriptor()
        {
            return new AccessibilityDescriptor
            {
                Label = $"{ViewModel.Title}, {ViewModel.Cost}, {ViewModel.Calories}",
                Hint = Resources.Strings.Accessibility_UpSellItem_Hint,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }
    }
}
