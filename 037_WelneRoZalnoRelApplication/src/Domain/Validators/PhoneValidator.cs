/*
 * Strips formatting from a phone number, then checks that it is present, exactly ten characters
 * long and all digits. It stops at the first failure and returns a localized message.
 */
using WelneRo.ZalnoRel.Common.Utils;
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Common.Resources;

namespace WelneRo.ZalnoRel.Application.Domain.Validators
{
    public static class PhoneValidator
    {
        private const int PhoneNumberLength = 10;

        public static bool Validate(string phone, out string phoneValidationError)
        {
            phoneValidationError = string.Empty;
            // All later checks use the cleaned string, not the raw input.
            var unformattedPhone = PhoneNumberFormatter.CleanFormattedPhone(phone);
            if (string.IsNullOrWhiteSpace(unformattedPhone))
            {
                phoneValidationError = Strings.Validation_PhoneEmpty;
                return false;
            }

            // Length is checked before content, so a nine-character string gets the length message
            // even if it contains letters.
            if (unformattedPhone.Length != PhoneNumberLength)
            {
                phoneValidationError = string.Format(Strings.Validation_PhoneLength, PhoneNumberLength);
                return false;
            }

            if (!ValidationHelper.IsContainsOnlyNumber(unformattedPhone))
            {
                phoneValidationError = Strings.Validation_PhoneWrongNumber;
                return false;
            }

            return true;
        }
    }
}
