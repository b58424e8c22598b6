/*
 * Reply to an SSO sign-in. It echoes the provider details and adds an auth token.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class UserSsoResponse
    {
        /// <summary>
        /// Required.Always here makes deserialization throw when the response lacks any of the
        /// three provider keys or has them null.
        /// </summary>
        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        public string Provider { get; set; }
            
        [JsonProperty(PropertyName = "providertoken", Required = Required.Always)]
        public string ProviderToken { get; set; }

        [JsonProperty(PropertyName = "provideruserid", Required = Required.Always)]
        public string ProviderUserId { get; set; }

        [JsonProperty(PropertyName = "contactnumber")]
        public string ContactNumber { get; set; }

        [JsonProperty(PropertyName = "basketid")]
        public string BasketId { get; set; }

        /// <summary>
        /// Optional, so a response without it still deserializes, leaving AuthToken null.
        /// </summary>
        [JsonProperty(PropertyName = "authtoken")]
        public string AuthToken { get; set; }
    }
}
