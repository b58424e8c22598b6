/*
 * Holds one stored billing account as it appears in service JSON. The extension turns it into the
 * domain BillingAccountModel. BillingScheme and BillingAccountsResponse reuse this class for their
 * account arrays, so a change to a JSON name here affects both payloads.
 */
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class BillingAccount
    {
        [JsonProperty(PropertyName = "accountid")]
        public long Id { get; set; }

        [JsonProperty(PropertyName = "accounttype")]
        public string AccountType { get; set; }

        /// <summary>
        /// Nested balance object. It may be absent from the JSON, and then it stays null.
        /// </summary>
        [JsonProperty(PropertyName = "balance")]
        public BillingBalance Balance { get; set; }

        [JsonProperty(PropertyName = "cardsuffix")]
        public string CardSuffix { get; set; }

        [JsonProperty(PropertyName = "cardtype")]
        public string CardType { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }

        [JsonProperty(PropertyName = "expiration")]
        public string Expiration { get; set; }

        [JsonProperty(PropertyName = "isdefault")]
        public bool IsDefault { get; set; }

        [JsonProperty(PropertyName = "removable")]
        public bool IsRemovable { get; set; }
    }

    public static class BillingAccountExtensions
    {
        /// <summary>
        /// Copies each field in constructor order. The account type string goes through
        /// BillingAccountType.Convert. A null Balance becomes a null model balance instead of
        /// throwing.
        /// </summary>
        public static BillingAccountModel ToModel(this BillingAccount account)
        {
            return new BillingAccountModel(
                account.Id,
                BillingAccountType.Convert(account.AccountType),
                account.Balance?.ToModel(),
                account.CardSuffix,
                account.CardType,
                account.Description,
                account.Expiration,
                account.IsDefault,
                account.IsRemovable);
        }
    }
}
