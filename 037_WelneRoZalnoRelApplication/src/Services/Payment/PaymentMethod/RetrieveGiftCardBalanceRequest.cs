/*
 * Request body carrying a gift card number and its PIN for a balance lookup.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class RetrieveGiftCardBalanceRequest
    {
        [JsonProperty(PropertyName = "cardnumber")]
        public string CardNumber { set; get; }

        [JsonProperty(PropertyName = "pin")]
        public string Pin { set; get; }
    }
}
