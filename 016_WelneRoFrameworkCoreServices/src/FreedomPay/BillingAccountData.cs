/*
 * Holds one payment's billing data for JSON with lowercase keys. Newtonsoft.Json requires
 * billingmethod and amount to be present and non-null in both directions. tipportion must be
 * present but may be null. Card, address, stored-account and extra field data are optional.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay
{
    [Serializable]
    public class BillingAccountData
    {
        [JsonProperty("billingmethod", Required = Required.Always)]
        public string BillingMethod { get; set; }

        [JsonProperty("amount", Required = Required.Always)]
        public decimal Amount { get; set; }

        [JsonProperty("tipportion", Required = Required.AllowNull)]
        public double? TipPortion { get; set; }

        /// <summary>
        /// Card number, expiry year and month, and cvv are all optional, so a tender that needs no
        /// card can leave them null. Nulls are written as JSON null unless the serializer settings
        /// drop them.
        /// </summary>
        [JsonProperty("cardnumber")]
        public string CardNumber { get; set; }

        [JsonProperty("expiryyear")]
        public int? ExpirationYear { get; set; }

        [JsonProperty("expirymonth")]
        public int? ExpirationMonth { get; set; }

        [JsonProperty("cvv")]
        public string SecurityCode { get; set; }

        [JsonProperty("streetaddress")]
        public string StreetAddress { get; set; }

        [JsonProperty("streetaddress2")]
        public string StreetAddress2 { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("state")]
        public string State { get; set; }

        [JsonProperty("zip")]
        public string Zip { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Set to true to save credit card details on file.
        /// </summary>
        [JsonProperty("saveonfile")]
        public string ShouldSave { get; set; }

        /// <summary>
        /// Both ids are nullable longs, so a payment that uses no stored account or scheme can
        /// leave them unset.
        /// </summary>
        [JsonProperty("billingaccountid")]
        public long? BillingAccountId { get; set; }

        [JsonProperty("billingschemeid")]
        public long? BillingSchemeId { get; set; }

        /// <summary>
        /// Other arbitrary key-value pairs you want associated with the Card
        /// </summary>
        [JsonProperty("billingfields")]
        public BillingFieldData[] BillingFields { get; set; }
    }
}
