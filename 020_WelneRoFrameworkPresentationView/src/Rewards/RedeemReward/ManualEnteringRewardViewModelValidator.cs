/*
 * Checks the amount text: it must be non-empty and parse as a number greater than zero. Both rules
 * report the same message under the AmountTextInput name, which is where
 * ManualEnteringRewardViewModel.Validate looks for it.
 */
using FluentValidation;
using FlexiMvvm.Validation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Rewards.RedeemReward
{
    public class ManualEnteringRewardViewModelValidator : AbstractValidator<ManualEnteringRewardViewModel>
    {
        public ManualEnteringRewardViewModelValidator()
        {
            // Stops at the first failure, so an empty amount yields one message, not two.
            CascadeMode = FluentValidation.CascadeMode.StopOnFirstFailure;

            RuleFor(barcodeViewModel => barcodeViewModel.AmountTextInput.Text)
                .NotEmpty()
                    .WithMessage(Strings.ManualEnteringReward_Validation_RequiredMessage)
                .Must(amount => double.TryParse(amount, out var longValue) && (longValue > 0))
                    .WithMessage(Strings.ManualEnteringReward_Validation_RequiredMessage)
                .OverridePropertyName(nameof(ManualEnteringRewardViewModel.AmountTextInput));
        }
    }
}
