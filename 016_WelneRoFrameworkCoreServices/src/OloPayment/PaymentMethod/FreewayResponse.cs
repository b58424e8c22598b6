/*
 * Top-level gateway transaction reply, deserialized by Newtonsoft.Json from camelCase keys. Only
 * the capture, authorization, network and promo sections bind to typed classes. Every other
 * section is typed object and holds a JObject, JArray, primitive value or null, depending on what
 * arrives. Decision, ReasonCode, RequestID and MerchantReferenceCode are plain strings that are
 * not parsed here.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [Serializable]
    public class FreewayResponse
    {
        /// <summary>
        /// Untyped section; callers must inspect the JToken or primitive value at runtime before
        /// reading from it.
        /// </summary>
        [JsonProperty("adminReply")]
        public object AdminReply { get; set; }
        /// <summary>
        /// Null when ccAuthReply is absent or null in the JSON, so callers must check it before
        /// reading the nested fields.
        /// </summary>
        [JsonProperty("ccAuthReply")]
        public CcAuthReply CcAuthReply { get; set; }
        [JsonProperty("ccCaptureReply")]
        public CcCaptureReply CcCaptureReply { get; set; }
        [JsonProperty("ccCreditReply")]
        public object CcCreditReply { get; set; }
        [JsonProperty("ccFollowupReply")]
        public object CcFollowupReply { get; set; }
        [JsonProperty("dccReply")]
        public object DccReply { get; set; }
        /// <summary>
        /// Kept as the raw string from the reply; no code shown here compares it against expected
        /// values.
        /// </summary>
        [JsonProperty("decision")]
        public string Decision { get; set; }
        [JsonProperty("discountReply")]
        public object DiscountReply { get; set; }
        [JsonProperty("invoiceReply")]
        public object InvoiceReply { get; set; }
        [JsonProperty("fraudCheckReply")]
        public object FraudCheckReply { get; set; }
        [JsonProperty("inquiryReply")]
        public object InquiryReply { get; set; }
        [JsonProperty("invalidFields")]
        public object InvalidFields { get; set; }
        [JsonProperty("loyaltyReply")]
        public object LoyaltyReply { get; set; }
        [JsonProperty("magicCookie")]
        public object MagicCookie { get; set; }
        [JsonProperty("merchantReferenceCode")]
        public string MerchantReferenceCode { get; set; }
        [JsonProperty("messageReply")]
        public object MessageReply { get; set; }
        [JsonProperty("missingFields")]
        public object MissingFields { get; set; }
        [JsonProperty("mobileReply")]
        public object MobileReply { get; set; }
        /// <summary>
        /// Typed as NetworkData, so its object-valued fields follow the same loose binding as the
        /// other sections.
        /// </summary>
        [JsonProperty("networkData")]
        public NetworkData NetworkData { get; set; }
        /// <summary>
        /// PromoReply has no members, so an instance arrives empty or null and carries no promo
        /// data.
        /// </summary>
        [JsonProperty("promoReply")]
        public PromoReply PromoReply { get; set; }
        [JsonProperty("reasonCode")]
        public string ReasonCode { get; set; }
        [JsonProperty("receiptData")]
        public object ReceiptData { get; set; }
        [JsonProperty("checkReceiptData")]
        public object CheckReceiptData { get; set; }
        [JsonProperty("requestID")]
        public string RequestID { get; set; }
        [JsonProperty("requestToken")]
        public object RequestToken { get; set; }
        [JsonProperty("sessionReply")]
        public object SessionReply { get; set; }
        [JsonProperty("tokenCreateReply")]
        public object TokenCreateReply { get; set; }
        [JsonProperty("tokenInformation")]
        public object TokenInformation { get; set; }
        [JsonProperty("vendControlReply")]
        public object VendControlReply { get; set; }
        [JsonProperty("voidReply")]
        public object VoidReply { get; set; }
        [JsonProperty("torReply")]
        public object TorReply { get; set; }
        [JsonProperty("eodReply")]
        public object EodReply { get; set; }
        [JsonProperty("incentiveReply")]
        public object IncentiveReply { get; set; }
    }
}
