using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    /// <summary>
    /// Basket custom field as exchanged with the payment provider; the property names match its
    /// lowercase JSON keys.
    /// </summary>
    [Serializable]
    public class BasketCustomField
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }

        /// <summary>
        /// When true, the field must have a value before it is accepted.
        /// </summary>
        [JsonProperty("isrequired")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// The regex that this field may need to match before being accepted.
        /// </summary>
        [JsonProperty("validationregex")]
        public string ValidationRegex { get; set; }

        /// <summary>
        /// <para>Identifies where the underlying CustomField may be used: GLOBAL - Available to all integrations.</para>
        /// <para>Basket - The field is available only to basket. Location - The field is available only to Location.</para>
        /// <para>GiftCard - The field is available only to Gift Cards.</para>
        /// </summary>
        [JsonProperty("scope")]
        public string Scope { get; set; }
    }
}
