/*
 * User-friendly DomainException that carries an error code, per-field error messages and
 * additional data. The field errors stay private and are read only through
 * IsContainsValidateError, which lowercases the field name before looking it up. The extension
 * methods in ValidationExceptionExtensions wrap both that lookup and reads of AdditionalData.
 */
using System;
using System.Collections.Generic;
using FlexiMvvm.Exceptions;

namespace WelneRo.ZalnoRel.Application.Domain.Exceptions
{
    public class ValidationException : DomainException, IUserFriendlyException
    {
        /// <summary>
        /// Maps a field name to its error message; it may be null, and then every lookup reports no
        /// error.
        /// </summary>
        private IDictionary<string, string> _validationErrorInfos;

        public ValidationException(
            string message,
            string errorCode,
            IDictionary<string, string> validationErrorInfos,
            IDictionary<string, string> additionalData,
            Exception innerException)
            : base(message, innerException)
        {
            ErrorCode = errorCode;
            _validationErrorInfos = validationErrorInfos;
            // Null additional data becomes an empty dictionary, so readers of AdditionalData never
            // meet null.
            AdditionalData = additionalData ?? new Dictionary<string, string>();
        }

        /// <summary>
        /// Gets the error code. Not localized.
        /// </summary>
        public string ErrorCode { get; }

        /// <summary>
        /// Gets all additional information related to this exception.
        /// </summary>
        public IDictionary<string, string> AdditionalData { get; }

        /// <summary>
        /// On false, message is string.Empty. The field must not be null, because ToLower is called
        /// on it.
        /// </summary>
        public bool IsContainsValidateError(string field, out string message)
        {
            message = string.Empty;

            if (_validationErrorInfos == null)
            {
                return false;
            }

            // Stored keys must be lowercase unless the dictionary ignores case: field "firstName"
            // is looked up as "firstname".
            var loweredField = field.ToLower();

            if (_validationErrorInfos.ContainsKey(loweredField))
            {
                message = _validationErrorInfos[loweredField];
                return true;
            }

            return false;
        }
    }
}
