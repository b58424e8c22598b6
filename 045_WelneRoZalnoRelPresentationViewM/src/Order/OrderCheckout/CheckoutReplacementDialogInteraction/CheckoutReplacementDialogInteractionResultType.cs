/*
 * Lists three dialog outcomes, two option choices or Close, valued 0 to 2.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction
{
    public enum CheckoutReplacementDialogInteractionResultType
    {
        FirstOption,
        SecondOption,
        Close
    }
}
