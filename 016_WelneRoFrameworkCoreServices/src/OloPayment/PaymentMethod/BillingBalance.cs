/*
 * Carries a balance lookup as read from JSON: the amount, a success flag and a message.
 * BillingBalanceExtensions.ToModel copies all three unchanged.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [System.Serializable]
    public class BillingBalance
    {
        [JsonProperty(PropertyName = "balance")]
        public double Balance { get; set; }

        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }
}
