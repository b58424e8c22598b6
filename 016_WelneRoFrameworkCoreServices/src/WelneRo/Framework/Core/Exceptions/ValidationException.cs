/*
 * Carries a validation failure with an error code and two case-insensitive string maps, one of
 * per-field messages and one of extra values. The constructor copies the given entries into maps
 * created on first use, and the extension classes read them back by field name.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Core.Exceptions
{
    public class ValidationException : AppExceptionBase, IUserFriendlyException
    {
        private IDictionary<string, string> _additionalData;
        private IDictionary<string, string> _validationData;

        public ValidationException(string message, string errorCode, Exception innerException,
            IReadOnlyDictionary<string, string> validationErrorInfos = null,
            IReadOnlyDictionary<string, string> additionalData = null) : base(message, innerException)
        {
            ErrorCode = errorCode;
            ProcessValidationErrors(validationErrorInfos);
            ProcessAdditionalData(additionalData);
        }

        public string ErrorCode { get; }

        public IDictionary<string, string> AdditionalData
        {
            // The map is created on first access with case-insensitive keys, so "Email" and
            // "email" name the same entry.
            get => _additionalData ?? (_additionalData = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
        }

        public IDictionary<string, string> ValidationData
        {
            get => _validationData ?? (_validationData = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns true with the stored message when the field has one; otherwise returns false and
        /// sets message to an empty string, not null.
        /// </summary>
        public bool IsContainsValidateError(string field, out string message)
        {
            message = string.Empty;
            if (ValidationData.TryGetValue(field, out string errorMessage))
            {
                message = errorMessage;
                return true;
            }

            return false;
        }

        private void ProcessValidationErrors(IReadOnlyDictionary<string, string> validationErrors)
        {
            // A null or empty input leaves the map uncreated; when two keys differ only by case,
            // the later entry wins.
            if (validationErrors != null && validationErrors.Count > 0)
            {
                validationErrors.ForEach(
                    (key, value) => ValidationData[key] = value);
            }
        }

        private void ProcessAdditionalData(IReadOnlyDictionary<string, string> additionalData)
        {
            if (additionalData != null && additionalData.Count > 0)
            {
                additionalData.ForEach(
                    (key, value) => AdditionalData[key] = value);
            }
        }
    }
}
