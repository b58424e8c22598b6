/*
 * Holds the immutable result of the replacement dialog: which option was chosen, plus an optional
 * string parameter carried back from the request, null when none was given.
 */
namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction
{
    public class CheckoutReplacementDialogInteractionResult
    {
        public CheckoutReplacementDialogInteractionResult(
            CheckoutReplacementDialogInteractionResultType resultType,
            string parameter = null
        )
        {
            ResultType = resultType;
            Parameter = parameter;
        }

        public CheckoutReplacementDialogInteractionResultType ResultType { get; }

        public string Parameter { get; }
    }
}
