/*
 * The constructor declares every rule. Each rule reads the Value of one field item view model and
 * reports under that item's property name through OverridePropertyName, so a failure lands on the
 * field rather than on the nested Value path. The three rules that come first apply in every
 * sign-up, and the block under When adds three more.
 */
using FluentValidation;
using WelneRo.BrilaRex.Common.Resources;
using FrameworkStrings = WelneRo.Framework.Resources.Strings;

namespace WelneRo.BrilaRex.Presentation.ViewModels.SignUp
{
    /// <summary>
    /// Names and phone are required for everyone; a password sign-up (not social) also needs a
    /// well-formed e-mail, a password and a matching confirmation. Errors are keyed by the field
    /// view model names the sign-up screen reads.
    /// </summary>
    public class SignUpViewModelValidator : AbstractValidator<SignUpViewModel>
    {
        public SignUpViewModelValidator()
        {
            // For strings, NotEmpty fails on null, on an empty string and on whitespace only, so a
            // first name of "  " is reported with the first-name message.
            RuleFor(viewModel => viewModel.FirstNameItemViewModel.Value)
                .NotEmpty().WithMessage(FrameworkStrings.Validation_FirstName_NotEmpty_Text)
                .OverridePropertyName(nameof(SignUpViewModel.FirstNameItemViewModel));

            RuleFor(viewModel => viewModel.LastNameItemViewModel.Value)
                .NotEmpty().WithMessage(FrameworkStrings.Validation_LastName_NotEmpty_Text)
                .OverridePropertyName(nameof(SignUpViewModel.LastNameItemViewModel));

            RuleFor(viewModel => viewModel.PhoneNumberItemViewModel.Value)
                .NotEmpty().WithMessage(FrameworkStrings.Validation_Phone_NotEmpty_Text)
                .OverridePropertyName(nameof(SignUpViewModel.PhoneNumberItemViewModel));

            // The condition is read on each validation run, so changing IsSocialSignUp between
            // runs adds or drops the e-mail and both password rules.
            When(viewModel => !viewModel.IsSocialSignUp, () =>
            {
                // With CascadeMode.Stop, an empty e-mail reports only the empty message; the
                // format check runs only on a non-empty value.
                RuleFor(viewModel => viewModel.EmailItemViewModel.Value)
                    .Cascade(CascadeMode.Stop)
                    .NotEmpty().WithMessage(FrameworkStrings.Validation_Email_NotEmpty_Text)
                    .EmailAddress().WithMessage(FrameworkStrings.Validation_Email_WrongFormat_Text)
                    .OverridePropertyName(nameof(SignUpViewModel.EmailItemViewModel));

                RuleFor(viewModel => viewModel.PasswordItemViewModel.Value)
                    .NotEmpty().WithMessage(Strings.SignIn_EmptyPassword_Text)
                    .OverridePropertyName(nameof(SignUpViewModel.PasswordItemViewModel));

                // Equal compares against the password value at validation time. With Stop, an
                // empty confirmation reports only the empty-password text; a confirmation "abd"
                // against a password "abc" reports the helper text.
                RuleFor(viewModel => viewModel.ConfirmPasswordItemViewModel.Value)
                    .Cascade(CascadeMode.Stop)
                    .NotEmpty().WithMessage(Strings.SignIn_EmptyPassword_Text)
                    .Equal(viewModel => viewModel.PasswordItemViewModel.Value).WithMessage(Strings.SignUp_Confirm_Password_Helper_Text)
                    .OverridePropertyName(nameof(SignUpViewModel.ConfirmPasswordItemViewModel));
            });
        }
    }
}
