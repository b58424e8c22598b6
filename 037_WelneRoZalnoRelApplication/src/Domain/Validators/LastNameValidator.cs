/*
 * Checks a last name and returns a localized error through the out parameter.
 */
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class LastNameValidator
    {
        private const int MaximumLastNameLength = 30;

        public static bool Validate(string lastName, out string lastNameValidationError)
        {
            // The error stays empty whenever the result is true.
            lastNameValidationError = string.Empty;
            if (string.IsNullOrWhiteSpace(lastName))
            {
                lastNameValidationError = Strings.Validation_LastNameEmpty;
                return false;
            }

            // Length counts UTF-16 characters, surrounding spaces included, so 31 characters fail
            // and 30 pass.
            if (lastName.Length > MaximumLastNameLength)
            {
                lastNameValidationError = string.Format(Strings.Validation_LastNameLength, MaximumLastNameLength);
                return false;
            }

            return true;
        }
    }
}
