/*
 * Json.NET shape of a UserSso response. It echoes the request fields and adds an optional auth
 * token. Provider, token and provider user id must be present and non-null, or deserialization
 * throws.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    [Serializable]
    public class UserSsoResponse
    {
        public UserSsoResponse()
            : base()
        { }

        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        public string Provider { get; set; }

        [JsonProperty(PropertyName = "providertoken", Required = Required.Always)]
        public string ProviderToken { get; set; }

        [JsonProperty(PropertyName = "provideruserid", Required = Required.Always)]
        public string ProviderUserId { get; set; }

        [JsonProperty(PropertyName = "contactnumber", Required = Required.Default)]
        public string ContactNumber { get; set; }

        [JsonProperty(PropertyName = "basketid", Required = Required.Default)]
        public string BasketId { get; set; }

        /// <summary>
        /// AuthToken is optional, so callers must handle a null value when the response leaves it
        /// out.
        /// </summary>
        [JsonProperty(PropertyName = "authtoken", Required = Required.Default)]
        public string AuthToken { get; set; }
    }
}
