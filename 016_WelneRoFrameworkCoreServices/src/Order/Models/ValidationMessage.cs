/*
 * Immutable code and message pair; Json.NET serializes only its two JsonProperty members.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class ValidationMessage
    {
        /// <summary>
        /// Both arguments must be non-empty; null or empty throws an ArgumentException that names
        /// the offending parameter.
        /// </summary>
        public ValidationMessage(string code, string message)
        {
            if (string.IsNullOrEmpty(code))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(code));
            }

            if (string.IsNullOrEmpty(message))
            {
                throw new ArgumentException("Value cannot be null or empty.", nameof(message));
            }

            Code = code;
            Message = message;
        }

        [JsonProperty]
        public string Code { get; }

        [JsonProperty]
        public string Message { get; }
    }
}
