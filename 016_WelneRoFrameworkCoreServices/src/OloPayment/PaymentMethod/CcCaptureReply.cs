/*
 * Receives the card capture part of a gateway reply, which FreewayResponse holds under
 * ccCaptureReply. Newtonsoft.Json maps each camelCase key to the property named in its
 * JsonProperty attribute. Amounts and codes are kept as strings, and the untyped fields are stored
 * as whatever JSON shape arrives.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    public class CcCaptureReply
    {
        [JsonProperty("purchasingLevel3Enabled")]
        public string PurchasingLevel3Enabled { get; set; }
        [JsonProperty("directBillCode")]
        public object DirectBillCode { get; set; }
        [JsonProperty("directBillAmount")]
        public object DirectBillAmount { get; set; }
        [JsonProperty("enhancedDataEnabled")]
        public string EnhancedDataEnabled { get; set; }
        [JsonProperty("partialAmount")]
        public string PartialAmount { get; set; }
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
        /// <summary>
        /// Non-nullable, so a missing key leaves DateTime.MinValue, and a JSON null makes
        /// deserialization throw.
        /// </summary>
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
