/*
 * Carries one billing entry as Newtonsoft.Json reads or writes it, mapping each property to a
 * lowercase JSON name. Card, address, saved-account and scheme fields sit beside a list of
 * free-form BillingFieldData name/value pairs.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	[Serializable]
	public class BillingAccountData
	{
        /// <summary>
        /// Required.Always makes deserialization fail when billingmethod is absent or null; the
        /// same holds for amount below.
        /// </summary>
        [JsonProperty(PropertyName = "billingmethod", Required = Required.Always)]
        public string BillingMethod { get; set; }

        [JsonProperty(PropertyName = "amount", Required = Required.Always)]
        public decimal Amount { get; set; }

        /// <summary>
        /// AllowNull still demands that the tipportion key be present, but accepts null as its
        /// value.
        /// </summary>
        [JsonProperty(PropertyName = "tipportion", Required = Required.AllowNull)]
        public double? TipPortion { get; set; }

        /// <summary>
        /// The remaining properties have no Required setting, so they may be missing from the JSON
        /// and keep their defaults: null for strings, arrays and nullable numbers.
        /// </summary>
        [JsonProperty(PropertyName = "cardnumber")]
        public string CardNumber { get; set; }

        [JsonProperty(PropertyName = "expiryyear")]
        public int? ExpirationYear { get; set; }

        [JsonProperty(PropertyName = "expirymonth")]
        public int? ExpirationMonth { get; set; }

        [JsonProperty(PropertyName = "cvv")]
        public string SecurityCode { get; set; }

        [JsonProperty(PropertyName = "streetaddress")]
        public string StreetAddress { get; set; }

        [JsonProperty(PropertyName = "streetaddress2")]
        public string StreetAddress2 { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "zip")]
        public string Zip { get; set; }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "saveonfile")]
        public string ShouldSave { get; set; }

        [JsonProperty(PropertyName = "billingaccountid")]
        public long? BillingAccountId { get; set; }

        [JsonProperty(PropertyName = "billingschemeid")]
        public long? BillingSchemeId { get; set; }

        [JsonProperty(PropertyName = "billingfields")]
        public BillingFieldData[] BillingFields { get; set; }
    }
}
