/*
 * Defines the contact-info rules: both names must be non-empty, the cleaned phone number must be
 * non-empty and exactly 10 characters, and the email must be non-empty and well formed. Each rule
 * reports under the matching input's property name, so its failure lands in
 * ContactInfoViewModel.Errors under the key GetIsFieldsInputValid reads.
 */
using FluentValidation;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Ordering.OrderCheckout.ContactInfo
{
    public class ContactInfoViewModelValidator : AbstractValidator<ContactInfoViewModel>
    {
        public ContactInfoViewModelValidator()
        {
            // Stops at the first failing check of a property, so each field gets at most one
            // message.
            CascadeMode = CascadeMode.StopOnFirstFailure;

            RuleFor(profileInfo => profileInfo.FirstNameItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.Validation_FirstName_NotEmpty_Text)
                .OverridePropertyName(nameof(ContactInfoViewModel.FirstNameItemViewModel));

            RuleFor(profileInfo => profileInfo.LastNameItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.Validation_LastName_NotEmpty_Text)
                .OverridePropertyName(nameof(ContactInfoViewModel.LastNameItemViewModel));

            // Phone checks run on CleanPhoneNumber. A cleaned value of 9 characters fails
            // Length(10), and both checks use the same not-empty message.
            RuleFor(profileInfo => profileInfo.CleanPhoneNumber)
                .NotEmpty().WithMessage(Strings.Validation_Phone_NotEmpty_Text)
                .Length(10).WithMessage(Strings.Validation_Phone_NotEmpty_Text)
                .OverridePropertyName(nameof(ContactInfoViewModel.PhoneNumberItemViewModel));
            
            // An empty email reports only the not-empty message, because the cascade stops before
            // the format check.
            RuleFor(forgotPassword => forgotPassword.EmailItemViewModel.Text)
                .NotEmpty().WithMessage(Strings.Validation_Email_NotEmpty_Text)
                .EmailAddress().WithMessage(Strings.Validation_Email_WrongFormat_Text)
                .OverridePropertyName(nameof(ContactInfoViewModel.EmailItemViewModel));
        }
    }
}
