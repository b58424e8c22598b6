/*
 * Sends an external provider's token and user id to sign in a user. It can also carry a contact
 * number and a basket id.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
    [Serializable]
    public class UserSsoRequest
    {
        /// <summary>
        /// These three properties are Required.Always, so serializing with any of them null throws.
        /// </summary>
        [JsonProperty(PropertyName = "provider", Required = Required.Always)]
        public string Provider { set; get; }

        [JsonProperty(PropertyName = "providertoken", Required = Required.Always)]
        public string ProviderToken { set; get; }

        [JsonProperty(PropertyName = "provideruserid", Required = Required.Always)]
        public string ProviderUserId { set; get; }

        [JsonProperty(PropertyName = "contactnumber")]
        public string ContactNumber { set; get; }

        [JsonProperty(PropertyName = "basketid")]
        public string BasketId { set; get; }
    }
}
