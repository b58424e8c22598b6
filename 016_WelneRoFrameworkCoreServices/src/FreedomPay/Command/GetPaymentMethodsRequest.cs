/*
 * Request body for payment-method queries; the JsonProperty attributes fix the JSON field names,
 * so renaming a C# property leaves the serialized names unchanged.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.Command
{
    public class GetPaymentMethodsRequest
    {
        [JsonProperty("paymentToken")]
        public string PaymentToken { get; set; }

        [JsonProperty("paymentType")]
        public string PaymentType { get; set; }

        [JsonProperty("storeId")]
        public string StoreId { get; set; }

        [JsonProperty("storeName")]
        public string StoreName { get; set; }
    }
}
