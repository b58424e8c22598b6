/*
 * Holds one payment scheme from the service, along with the input fields it needs and the accounts
 * already stored under it. ToModel builds a BillingSchemeModel. It converts the type string and
 * maps every nested field and account through its own extension.
 */
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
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
        /// Either array may be missing in the JSON and then stays null.
        /// </summary>
        [JsonProperty(PropertyName = "fields")]
        public BillingFieldInput[] Fields { get; set; }

        [JsonProperty(PropertyName = "accounts")]
        public BillingAccount[] Accounts { get; set; }
    }

    public static class BillingSchemeExtensions
    {        
        public static BillingSchemeModel ToModel(this BillingScheme billingScheme)
        {
            // The null-conditional Select passes a null Fields or Accounts array on as a null
            // list, not an empty one. An empty array yields an empty list.
            return new BillingSchemeModel(
                billingScheme.Id,
                billingScheme.Name,
                BillingSchemeType.Convert(billingScheme.Type),
                billingScheme.CanCheckBalance,
                billingScheme.SupportsFullAddressCollection,
                billingScheme.SupportsSaveOnFile,
                billingScheme.Fields?.Select(item => item.ToModel())?.ToList(),
                billingScheme.Accounts?.Select(item => item.ToModel())?.ToList());
        }
    }
}
