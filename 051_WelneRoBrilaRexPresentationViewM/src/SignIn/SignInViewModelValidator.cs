/*
 * Checks the sign-in fields and reports each error under the field view model's property name, so
 * SignInViewModel can route each message to the matching field.
 */
using FluentValidation;
using WelneRo.BrilaRex.Common.Resources;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignIn
{
    /// <summary>
    /// The e-mail must be given and well formed; the password must be given.
    /// </summary>
    public class SignInViewModelValidator : AbstractValidator<SignInViewModel>
    {
        public SignInViewModelValidator()
        {
            // Cascade Stop makes an empty e-mail report only the empty message, not the format
            // message as well; a malformed address reports the credentials message.
            RuleFor(viewModel => viewModel.EmailItemViewModel.Value)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(Strings.SignIn_EmptyEmail_Text)
                .EmailAddress().WithMessage(Strings.SignIn_InvalidCredentials_Text)
                .OverridePropertyName(nameof(SignInViewModel.EmailItemViewModel));
            // The password rule checks only presence. FluentValidation's NotEmpty also rejects a
            // whitespace-only password such as "   ".
            RuleFor(viewModel => viewModel.PasswordItemViewModel.Value)
                .NotEmpty().WithMessage(Strings.SignIn_EmptyPassword_Text)
                .OverridePropertyName(nameof(SignInViewModel.PasswordItemViewModel));
        }
    }
}
