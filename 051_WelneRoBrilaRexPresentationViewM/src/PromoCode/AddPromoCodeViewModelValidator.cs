/*
 * Requires the promo code field's value to be non-empty, reporting the framework's message under
 * the field view model's name so the error belongs to that field.
 */
using FluentValidation;
using FrameworkStrings = WelneRo.Framework.Resources.Strings;

namespace WelneRo.BrilaRex.Presentation.ViewModels.PromoCode
{
    /// <summary>
    /// A promo code must be given.
    /// </summary>
    public class AddPromoCodeViewModelValidator : AbstractValidator<AddPromoCodeViewModel>
    {
        public AddPromoCodeViewModelValidator()
        {
            RuleFor(viewModel => viewModel.PromoCodeFieldViewModel.Value)
                .NotEmpty().WithMessage(FrameworkStrings.PromoCode_NotEmpty)
                .OverridePropertyName(nameof(AddPromoCodeViewModel.PromoCodeFieldViewModel));
        }
    }
}
