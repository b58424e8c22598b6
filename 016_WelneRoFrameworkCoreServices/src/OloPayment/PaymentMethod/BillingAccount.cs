/*
 * Holds one saved payment account as read from a JSON response, with each property bound to a
 * lowercase JSON key through Newtonsoft attributes. BillingAccountExtensions.ToModel turns it into
 * the immutable BillingAccountModel.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [System.Serializable]
    public class BillingAccount
    {
        [JsonProperty(PropertyName = "accountid")]
        public long Id { get; set; }
        
        /// <summary>
        /// ToModel matches this code exactly against the BillingAccountType codes, so an unknown or
        /// differently cased value yields a null type.
        /// </summary>
        [JsonProperty(PropertyName = "accounttype")]
        public string AccountType { get; set; }
        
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
}
