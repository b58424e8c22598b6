/*
 * Rejects a null, empty or whitespace promo code with the localized not-empty message. It reports
 * the failure under the PromoCodeTextInputViewModel name, which is the key the interactor reads
 * from Errors.
 */
using FluentValidation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Rewards.PromoCode
{
    public class PromoCodeViewModelValidator : AbstractValidator<PromoCodeViewModel>
    {
        public PromoCodeViewModelValidator()
        {
            CascadeMode = CascadeMode.StopOnFirstFailure;

            RuleFor(promoCode => promoCode.PromoCodeTextInputViewModel.Text)
                .NotEmpty()
                .WithMessage(Strings.PromoCode_NotEmpty)
                .OverridePropertyName(nameof(PromoCodeViewModel.PromoCodeTextInputViewModel));
        }
    }
}
