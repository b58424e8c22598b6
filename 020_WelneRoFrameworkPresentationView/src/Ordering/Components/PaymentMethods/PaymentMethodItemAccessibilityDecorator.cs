/*
 * Keeps a screen-reader descriptor for a payment-method row in step with the row's view model. The
 * descriptor is built once in the constructor and rebuilt whenever the card number or the row
 * state changes. The label carries the formatted card number, the state decides the hint and the
 * selectable and selected flags, and the row is always announced as a button.
 */
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public class PaymentMethodItemAccessibilityDecorator : AccessibilityDecoratorBase<PaymentMethodItemViewModel>
    {
        private AccessibilityDescriptor? _itemAccessibilityDescriptor;

        public PaymentMethodItemAccessibilityDecorator(PaymentMethodItemViewModel viewModel)
                : base(viewModel)
        {
            ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
        }

        public AccessibilityDescriptor? ItemAccessibilityDescriptor
        {
            get => _itemAccessibilityDescriptor;
            private set => this.SetValue(ref _itemAccessibilityDescriptor, value);
        }

        /// <summary>
        /// Selected gives no hint and marks the row selectable and selected. Remove gives the
        /// remove hint and makes the row unselectable. Every other state, including Default, is
        /// selectable but unselected and uses the unchecked hint.
        /// </summary>
        private AccessibilityDescriptor CreateItemAccessibilityDescriptor()
        {
            var label = string.Format(Resources.Strings.Accessibility_PaymentMethods_CreditCard_FormatText, ViewModel.CardNumber);

            string hint;
            bool isSelectable, isSelected;

            switch (ViewModel.CreditCardItemState)
            {
                case PaymentMethodItemState.Selected:
                    hint = string.Empty;
                    isSelectable = true;
                    isSelected = true;
                    break;

                case PaymentMethodItemState.Remove:
                    hint = Resources.Strings.Accessibility_PaymentMethods_CreditCard_Remove_State_Hint;
                    isSelectable = false;
                    isSelected = false;
                    break;

                default:
                    hint = Resources.Strings.Accessibility_PaymentMethods_CreditCard_Unchecked_State_Hint;
                    isSelectable = true;
                    isSelected = false;
                    break;
            }

            return new AccessibilityDescriptor
            {
                Label = label,
                Hint = hint,
                Selectable = isSelectable,
                IsSelected = isSelected,
                AccessibilityTrait = AccessibilityTrait.Button
            };
        }

        /// <summary>
        /// Changes to any other view-model property leave the descriptor untouched, so a property
        /// newly read by CreateItemAccessibilityDescriptor must also be added to this check.
        /// </summary>
        protected override void OnViewModelPropertyChanged(string propertyName)
        {
            if (IsViewModelPropertyChanged(propertyName, nameof(ViewModel.CreditCardItemState), nameof(ViewModel.CardNumber)))
            {
                ItemAccessibilityDescriptor = CreateItemAccessibilityDescriptor();
            }
        }
    }
}
