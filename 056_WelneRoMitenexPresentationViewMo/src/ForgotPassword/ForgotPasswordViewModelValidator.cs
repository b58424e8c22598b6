/*
 * Checks the forgot-password email text and reports each failure under the Email property.
 */
using FluentValidation;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.ForgotPassword
{
    /// <summary>
    /// The email must be given and well formed.
    /// </summary>
    public class ForgotPasswordViewModelValidator : AbstractValidator<ForgotPasswordViewModel>
    {
        public ForgotPasswordViewModelValidator()
        {
            // Stop cascade means empty text gives only the required message, not the format
            // message as well. OverridePropertyName makes errors name Email instead of the
            // expression path.
            RuleFor(forgotPassword => forgotPassword.Email.Text)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(Strings.Validation_Required_Label)
                .EmailAddress().WithMessage(Strings.Validation_EmailFormat_Label)
                .OverridePropertyName(nameof(ForgotPasswordViewModel.Email));
        }
    }
}
