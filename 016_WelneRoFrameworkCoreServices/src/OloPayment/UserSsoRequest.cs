/*
 * Json.NET body for a UserSso request. It carries a provider name, its token and the provider's
 * user id, plus an optional contact number and basket id.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment
{
    [Serializable]
    public class UserSsoRequest
    {
        public UserSsoRequest()
            : base()
        { }

        /// <summary>
        /// Required.Always makes Json.NET throw when this property is missing or null, on
        /// deserialization and also when a null value is serialized.
        /// </summary>
        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        public string Provider { get; set; }

        [JsonProperty(PropertyName = "providertoken", Required = Required.Always)]
        public string ProviderToken { get; set; }

        [JsonProperty(PropertyName = "provideruserid", Required = Required.Always)]
        public string ProviderUserId { get; set; }

        /// <summary>
        /// Required.Default lets this property be absent or null in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "contactnumber", Required = Required.Default)]
        public string ContactNumber { get; set; }

        [JsonProperty(PropertyName = "basketid", Required = Required.Default)]
        public string BasketId { get; set; }
    }
}
