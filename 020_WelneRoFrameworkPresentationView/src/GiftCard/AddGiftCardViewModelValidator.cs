/*
 * Registers one custom rule per field of AddGiftCardViewModel. Each rule delegates the check to
 * GiftCardInfo and records at most one failure under that field's property name. A valid value
 * adds nothing.
 */
using FluentValidation;
using WelneRo.Framework.Presentation.Views.PaymentMethods;

namespace WelneRo.Framework.Presentation.Views.GiftCard
{
    /// <summary>
    /// Each field gets the message GiftCardInfo gives for it, keyed by the field's property name.
    /// </summary>
    public class AddGiftCardViewModelValidator : AbstractValidator<AddGiftCardViewModel>
    {
        public AddGiftCardViewModelValidator()
        {
            RuleFor(addGiftCard => addGiftCard.CardNumber).Custom((cardNumber, context) =>
            {
                if (!GiftCardInfo.ValidateGiftCardName(cardNumber, out var message))
                {
                    context.AddFailure(nameof(AddGiftCardViewModel.CardNumber), message);
                }
            });
            // Runs independently of the card number rule, so both fields can fail in the same
            // validation pass.
            RuleFor(addGiftCard => addGiftCard.PinCode).Custom((pinCode, context) =>
            {
                if (!GiftCardInfo.ValidatePinCode(pinCode, out var message))
                {
                    context.AddFailure(nameof(AddGiftCardViewModel.PinCode), message);
                }
            });
        }
    }
}
