/*
 * Receives the card authorization part of a payment gateway reply through Newtonsoft.Json, with
 * each property bound to a camelCase key by JsonProperty. FreewayResponse holds it under
 * ccAuthReply. Amounts, codes and identifiers are kept as strings, so they are never parsed as
 * numbers here. Many fields are typed object and accept whatever JSON shape arrives.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class CcAuthReply
    {
        /// <summary>
        /// With an object-typed property, Newtonsoft.Json stores a JSON primitive as its CLR value,
        /// an object as a JObject and an array as a JArray. A missing key or JSON null leaves the
        /// property null.
        /// </summary>
        [JsonProperty("amountDelta")]
        public object AmountDelta { get; set; }
        [JsonProperty("accountBalance")]
        public object AccountBalance { get; set; }
        [JsonProperty("accountBalanceCurrency")]
        public object AccountBalanceCurrency { get; set; }
        [JsonProperty("accountAPR")]
        public object AccountAPR { get; set; }
        [JsonProperty("accountAPRType")]
        public object AccountAPRType { get; set; }
        [JsonProperty("authorizationCode")]
        public string AuthorizationCode { get; set; }
        /// <summary>
        /// Non-nullable DateTime: if the key is missing the value stays DateTime.MinValue, while an
        /// explicit JSON null makes deserialization throw.
        /// </summary>
        [JsonProperty("authorizedDateTime")]
        public DateTime AuthorizedDateTime { get; set; }
        [JsonProperty("avsCode")]
        public object AvsCode { get; set; }
        [JsonProperty("avsCodeRaw")]
        public object AvsCodeRaw { get; set; }
        [JsonProperty("cavvResponseCode")]
        public object CavvResponseCode { get; set; }
        [JsonProperty("cavvResponseCodeRaw")]
        public object CavvResponseCodeRaw { get; set; }
        [JsonProperty("cvCode")]
        public object CvCode { get; set; }
        [JsonProperty("cvCodeRaw")]
        public object CvCodeRaw { get; set; }
        [JsonProperty("authRequestID")]
        public object AuthRequestID { get; set; }
        [JsonProperty("cofComplianceData")]
        public object CofComplianceData { get; set; }
        [JsonProperty("chipData")]
        public object ChipData { get; set; }
        [JsonProperty("cardType")]
        public object CardType { get; set; }
        [JsonProperty("par")]
        public object Par { get; set; }
        [JsonProperty("enhancedDataEnabled")]
        public string EnhancedDataEnabled { get; set; }
        [JsonProperty("partialAmount")]
        public string PartialAmount { get; set; }
        /// <summary>
        /// Amount and PartialAmount stay strings exactly as sent, so code that needs numbers must
        /// parse them itself and decide how to treat a null or malformed value.
        /// </summary>
        [JsonProperty("amount")]
        public string Amount { get; set; }
        [JsonProperty("processorResponseCode")]
        public string ProcessorResponseCode { get; set; }
        [JsonProperty("processorResponseMessage")]
        public string ProcessorResponseMessage { get; set; }
        [JsonProperty("processorTransactionID")]
        public string ProcessorTransactionID { get; set; }
        [JsonProperty("reasonCode")]
        public string ReasonCode { get; set; }
        [JsonProperty("reconciliationID")]
        public string ReconciliationID { get; set; }
        [JsonProperty("requestDateTime")]
        public DateTime RequestDateTime { get; set; }
        [JsonProperty("forwardCode")]
        public object ForwardCode { get; set; }
        [JsonProperty("settlementDate")]
        public object SettlementDate { get; set; }
        [JsonProperty("conversionRate")]
        public object ConversionRate { get; set; }
    }
}
