/*
 * Describes a request to show a two-option replacement dialog: its title, description, the two
 * option texts and an optional parameter. The view executes ResultCommand with the chosen result
 * type. That command wraps the choice, together with the request parameter captured at
 * construction, into a result and forwards it to the caller's callback command, so the caller gets
 * back the parameter it sent.
 */
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Order.OrderCheckout.CheckoutReplacementDialogInteraction
{
    public sealed class RequestCheckoutReplacementDialogInteraction
    {
        private Command<CheckoutReplacementDialogInteractionResult> _callbackCommand;

        public RequestCheckoutReplacementDialogInteraction(
            string title,
            string description,
            Command<CheckoutReplacementDialogInteractionResult> callbackCommand,
            string firstOptionText,
            string secondOptionText,
            string requestParameter = null
        )
        {
            Title = title;
            Description = description;
            FirstOptionText = firstOptionText;
            SecondOptionText = secondOptionText;
            RequestParameter = requestParameter;
            _callbackCommand = callbackCommand;

            // _callbackCommand is read only when the view executes ResultCommand, so a null
            // callback surfaces then and not during construction.
            ResultCommand = new RelayCommand<CheckoutReplacementDialogInteractionResultType>(
                "OrderCheckoutReplacementDialogInteractionResultCommand",
                resultType => { _callbackCommand.Execute(new CheckoutReplacementDialogInteractionResult(resultType, requestParameter)); },
                null);
        }

        public string Title { get; }

        public string Description { get; }

        public Command<CheckoutReplacementDialogInteractionResultType> ResultCommand { get; }

        public string FirstOptionText { get; }

        public string SecondOptionText { get; }

        public string RequestParameter { get; }
    }
}
