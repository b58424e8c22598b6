/*
 * Display states of a payment method item: default, selected, remove, disabled or focused.
 */
namespace WelneRo.Framework.Presentation.Views.Ordering.Components.PaymentMethods
{
    public enum PaymentMethodItemState
    {
        Default,
        Selected,
        Remove,
        Disabled,
        Focused
    }
}
