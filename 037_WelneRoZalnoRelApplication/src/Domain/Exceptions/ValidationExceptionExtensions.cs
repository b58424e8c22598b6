/*
 * Typed helpers over ValidationException for a fixed set of field keys. The Is…ValidateError
 * methods ask IsContainsValidateError, which lowercases the key, so "email" matches the stored key
 * "email". The …FromAdditionalData methods read AdditionalData with the exact key casing and
 * return string.Empty when the key is missing. DateOfBirthFromAdditionalData is the exception to
 * that and returns null instead. AdditionalData is never null, so none of these lookups needs a
 * null check.
 */
using System;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public static class ValidationExceptionExtensions
    {
        /// <summary>
        /// Keys are camelCase: validation lookups use them lowercased, while AdditionalData must
        /// hold them exactly as written (for example "dateOfBirth") unless its dictionary ignores
        /// case.
        /// </summary>
        private const string FirstNameFieldName = "firstName";
        private const string LastNameFieldName = "lastName";
        private const string EmailFieldName = "email";
        private const string PhoneFieldName = "phone";
        private const string DateOfBirthFieldName = "dateOfBirth";
        private const string AcceptTermsAndConditionsFieldName = "acceptTermsAndConditions";
        private const string BaseFieldName = "base";
        private const string PasswordFieldName = "password";
        private const string SocialSignInAccessToken = "socialSignInAccessToken";

        /// <summary>
        /// Returns true with the message when an error is stored under "email"; otherwise false and
        /// an empty message.
        /// </summary>
        public static bool IsEmailValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(EmailFieldName, out errorMessage);
        }

        public static bool IsPhoneValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(PhoneFieldName, out errorMessage);
        }

        public static bool IsPasswordValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(PasswordFieldName, out errorMessage);
        }

        /// <summary>
        /// Reads the error stored under the "base" key, which belongs to no single input field.
        /// </summary>
        public static bool IsBaseValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(BaseFieldName, out errorMessage);
        }

        public static string FirstNameFromAdditionalData(this ValidationException validationException)
        {
            // A missing key yields an empty string rather than null, so callers can assign the
            // result straight to text fields.
            return validationException.AdditionalData.TryGetValue(FirstNameFieldName, out var firstName)
                ? firstName
                : string.Empty;
        }

        public static string LastNameFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(LastNameFieldName, out var lastName)
                ? lastName
                : string.Empty;
        }

        public static string EmailFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(EmailFieldName, out var email)
                ? email
                : string.Empty;
        }

        public static string PhoneFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(PhoneFieldName, out var phone)
                ? phone
                : string.Empty;
        }

        public static DateTime? DateOfBirthFromAdditionalData(this ValidationException validationException)
        {
            // Becomes null when the key is missing, which skips parsing.
            var dateOfBirthString = validationException.AdditionalData.TryGetValue(DateOfBirthFieldName, out var dateOfBirthString1)
                ? dateOfBirthString1
                : null;
            
            // Parsing uses DateTime.TryParse with the current culture; text such as "not-a-date"
            // gives null rather than throwing.
            return dateOfBirthString is not null && DateTime.TryParse(dateOfBirthString, out var dateOfBirth)
                ? dateOfBirth
                : null;
        }

        /// <summary>
        /// The value is returned as the raw string, not parsed to a bool; a missing key gives an
        /// empty string.
        /// </summary>
        public static string AcceptTermsAndConditionsFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(AcceptTermsAndConditionsFieldName, out var acceptTermsAndConditions)
                ? acceptTermsAndConditions
                : string.Empty;
        }

        public static string SocialSignInAccessTokenFromAdditionalData(this ValidationException validationException)
        {
            // Reads the "socialSignInAccessToken" entry, using the same empty-string fallback as
            // the other string readers.
            return validationException.AdditionalData.TryGetValue(SocialSignInAccessToken, out var accessToken)
                ? accessToken
                : string.Empty;
        }
    }
}
