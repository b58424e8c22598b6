/*
 * Reads named fields back out of a ValidationException by fixed key. The Is...ValidateError
 * methods look in the per-field error messages and report whether the field failed, while the
 * ...FromAdditionalData methods read values from the extra data map. Both kinds match keys without
 * regard to case, since the exception's maps are built that way.
 */
using System;

namespace WelneRo.Framework.Core.Exceptions
{
    /// <summary>
    ///     Helper class for reading ErrorCodes in <see cref="ValidationException"/>
    /// </summary>
    public static class ValidationExceptionExtensions
    {
        /// <summary>
        /// These names are the keys looked up in the exception's maps; changing one changes which
        /// entry every method using it finds.
        /// </summary>
        private const string FirstNameFieldName = "firstName";
        private const string LastNameFieldName = "lastName";
        private const string EmailFieldName = "email";
        private const string PhoneFieldName = "phone";
        /// <summary>
        /// InviteCodeKey, BaseFieldName and PasswordFieldName are read here only as error fields,
        /// and DateOfBirthFieldName, AcceptTermsAndConditionsFieldName and SocialSignInAccessToken
        /// only as additional data.
        /// </summary>
        private const string InviteCodeKey = "inviteCode";
        private const string DateOfBirthFieldName = "dateOfBirth";
        private const string AcceptTermsAndConditionsFieldName = "acceptTermsAndConditions";
        private const string BaseFieldName = "base";
        private const string PasswordFieldName = "password";
        private const string SocialSignInAccessToken = "socialSignInAccessToken";

        /// <summary>
        /// Like the other Is...ValidateError methods, this returns true and the message when the
        /// exception holds an error for the field, or false with an empty message.
        /// </summary>
        public static bool IsFirstNameValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(FirstNameFieldName, out errorMessage);
        }

        public static bool IsLastNameValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(LastNameFieldName, out errorMessage);
        }

        public static bool IsEmailValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(EmailFieldName, out errorMessage);
        }

        public static bool IsPhoneValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(PhoneFieldName, out errorMessage);
        }

        public static bool IsInviteCodeValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(InviteCodeKey, out errorMessage);
        }

        public static bool IsBaseValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(BaseFieldName, out errorMessage);
        }

        public static bool IsPasswordValidateError(this ValidationException validationException, out string errorMessage)
        {
            return validationException.IsContainsValidateError(PasswordFieldName, out errorMessage);
        }

        /// <summary>
        /// Returns an empty string when the key is missing, so callers cannot tell an absent value
        /// from one stored as empty.
        /// </summary>
        public static string FirstNameFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(FirstNameFieldName, out string message)
                ? message
                : string.Empty;
        }

        public static string LastNameFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(LastNameFieldName, out string message)
                ? message
                : string.Empty;
        }

        public static string EmailFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(EmailFieldName, out string message)
                ? message
                : string.Empty;
        }

        public static string PhoneFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(PhoneFieldName, out string message)
                ? message
                : string.Empty;
        }

        /// <summary>
        /// A missing key passes null to DateTime.TryParse, which then fails, so a missing and an
        /// unparseable value both give null; parsing follows the current culture, so "03/04/2000"
        /// reads as March 4 under en-US but 3 April under en-GB.
        /// </summary>
        public static DateTime? DateOfBirthFromAdditionalData(this ValidationException validationException)
        {
            return DateTime.TryParse(validationException.AdditionalData.TryGetValue(DateOfBirthFieldName, out string message) ? message : null, out DateTime result)
                ? result
                : default(DateTime?);
        }

        /// <summary>
        /// The flag comes back as raw text, not a bool; a missing key gives an empty string.
        /// </summary>
        public static string AcceptTermsAndConditionsFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(AcceptTermsAndConditionsFieldName, out string message)
                ? message
                : string.Empty;
        }

        /// <summary>
        /// Reads the token the same way, empty when the key is absent.
        /// </summary>
        public static string SocialSignInAccessTokenFromAdditionalData(this ValidationException validationException)
        {
            return validationException.AdditionalData.TryGetValue(SocialSignInAccessToken, out string message)
                ? message
                : string.Empty;
        }
    }
}
