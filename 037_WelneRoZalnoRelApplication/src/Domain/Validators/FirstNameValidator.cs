/*
 * Checks a first name and stops at the first failure: a blank or whitespace-only name fails first,
 * then the length check runs; on success the error is empty.
 */
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class FirstNameValidator
    {
        private const int MaximumFirstNameLength = 30;

        public static bool Validate(string firstName, out string firstNameValidationError)
        {
            firstNameValidationError = string.Empty;
            if (string.IsNullOrWhiteSpace(firstName))
            {
                firstNameValidationError = Strings.Validation_FirstNameEmpty;
                return false;
            }

            // Whitespace is counted too, so 30 characters pass and 31 fail.
            if (firstName.Length > MaximumFirstNameLength)
            {
                firstNameValidationError = string.Format(Strings.Validation_FirstNameLength, MaximumFirstNameLength);
                return false;
            }

            return true;
        }
    }
}
