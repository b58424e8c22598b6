/*
 * Validates the e-mail field's text for the forgot-password view model. Stop cascade ends the rule
 * at its first failure, so an empty value reports only the empty-email message. Errors are
 * reported under EmailItemViewModel rather than the path to its Value.
 */
using FluentValidation;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// The e-mail must be given and well formed.
    /// </summary>
    public class ForgotPasswordViewModelValidator : AbstractValidator<ForgotPasswordViewModel>
    {
        public ForgotPasswordViewModelValidator()
        {
            RuleFor(viewModel => viewModel.EmailItemViewModel.Value)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(Strings.ForgotPassword_EmptyEmail_Text)
                .EmailAddress().WithMessage(Strings.ForgotPassword_InvalidEmail_Text)
                .OverridePropertyName(nameof(ForgotPasswordViewModel.EmailItemViewModel));
        }
    }
}
