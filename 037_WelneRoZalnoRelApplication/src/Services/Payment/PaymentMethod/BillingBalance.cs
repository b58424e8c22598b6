/*
 * Balance result attached to a billing account, with a success flag and a message. The extension
 * copies these three values, in this order, into BillingBalanceModel.
 */
using WelneRo.ZalnoRel.Application.Domain.Payment.PaymentMethod;
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class BillingBalance
    {
        /// <summary>
        /// A missing "balance" key deserializes to 0, the same as a real zero balance.
        /// </summary>
        [JsonProperty(PropertyName = "balance")]
        public double Balance { get; set; }

        [JsonProperty(PropertyName = "success")]
        public bool Success { get; set; }

        [JsonProperty(PropertyName = "message")]
        public string Message { get; set; }
    }

    public static class BillingBalanceExtensions
    {
        public static BillingBalanceModel ToModel(this BillingBalance balance)
        {
            return new BillingBalanceModel(balance.Balance, balance.Success, balance.Message);
        }
    }
}
