/*
 * Describes one payment scheme from the JSON response, with its capability flags, the input fields
 * it asks for and the accounts already saved under it. BillingSchemeExtensions.ToModel turns it
 * into BillingSchemeModel.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [System.Serializable]
    public class BillingScheme
    {
        [JsonProperty(PropertyName = "id")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        [JsonProperty(PropertyName = "cancheckbalance")]
        public bool CanCheckBalance { get; set; }

        [JsonProperty(PropertyName = "supportsfulladdresscollection")]
        public bool SupportsFullAddressCollection { get; set; }

        [JsonProperty(PropertyName = "supportssaveonfile")]
        public bool SupportsSaveOnFile { get; set; }

        /// <summary>
        /// This is null when the key is absent, and ToModel passes that null through instead of an
        /// empty list.
        /// </summary>
        [JsonProperty(PropertyName = "fields")]
        public BillingFieldInput[] Fields { get; set; }

        [JsonProperty(PropertyName = "accounts")]
        public BillingAccount[] Accounts { get; set; }
    }
}
