using Newtonsoft.Json;
using WelneRo.Framework.Presentation.Services.Apple;

namespace WelneRo.Framework.Presentation.Services.FreedomPay
{
    /// <summary>
    /// The wallet's JSON request: serialized for the readiness check and, with TransactionInfo
    /// set, for the payment sheet.
    /// </summary>
    public class GooglePaymentRequest
    {
        [JsonProperty("apiVersion")]
        public int ApiVersion { get; set; }
        [JsonProperty("apiVersionMinor")]
        public int ApiVersionMinor { get; set; }
        [JsonProperty("shippingAddressRequired")]
        public bool ShippingAddressRequired { get; set; }
        [JsonProperty("emailRequired")]
        public bool EmailRequired { get; set; }
        [JsonProperty("shippingAddressParameters")]
        public ShippingAddressParameter ShippingAddressParameter { get; set; }
        [JsonProperty("merchantInfo")]
        public MerchantInfo MerchantInfo { get; set; }
        [JsonProperty("allowedPaymentMethods")]
        public PaymentMethod[] AllowedPaymentMethods { get; set; }
        /// <summary>Left out of the readiness request, which carries no transaction.</summary>
        [JsonProperty("transactionInfo", NullValueHandling = NullValueHandling.Ignore)]
        public TransactionInfo TransactionInfo { get; set; }
    }
}
