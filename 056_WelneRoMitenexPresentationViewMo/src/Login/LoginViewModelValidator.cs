using FluentValidation;
using WelneRo.Mitenex.Common.Resources;

namespace WelneRo.Mitenex.Presentation.ViewModels.Login
{
    /// <summary>
    /// Email must be given and well formed; password must be given. Errors are keyed by field.
    /// </summary>
    public class LoginViewModelValidator : AbstractValidator<LoginViewModel>
    {
        public LoginViewModelValidator()
        {
            RuleFor(login => login.Email.Text)
                .Cascade(CascadeMode.Stop)
                .NotEmpty().WithMessage(Strings.Validation_Required_Label)
                .EmailAddress().WithMessage(Strings.Validation_EmailFormat_Label)
                .OverridePropertyName(nameof(LoginViewModel.Email));

            RuleFor(login => login.Password.Text)
                .NotEmpty().WithMessage(Strings.Validation_Required_Label)
                .OverridePropertyName(nameof(LoginViewModel.Password));
        }
    }
}
