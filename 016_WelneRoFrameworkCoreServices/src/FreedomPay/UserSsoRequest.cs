using Newtonsoft.Json;
using System;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Request to login
    /// </summary>
    [Serializable]
    public class UserSsoRequest
    {
        /// <summary>
        /// Gets or Sets the value for user provider
        /// </summary>
        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        public string Provider { get; set; }

        /// <summary>
        /// Gets or Sets the Value for user provider token
        /// </summary>
        [JsonProperty(PropertyName = "providertoken", Required = Required.Always)]
        public string ProviderToken { get; set; }

        /// <summary>
        /// Gets or Sets the Value for user provider userid
        /// </summary>
        [JsonProperty(PropertyName = "provideruserid", Required = Required.Always)]
        public string ProviderUserId { get; set; }

        /// <summary>
        /// Gets or Sets the Value for effective phone number
        /// </summary>
        [JsonProperty(PropertyName = "contactnumber")]
        public string ContactNumber { get; set; }

        /// <summary>
        /// Gets or Sets the Value for basket id
        /// </summary>
        [JsonProperty(PropertyName = "basketid")]
        public string BasketId { get; set; }
    }
}
