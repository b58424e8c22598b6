/*
 * Request body for a gift card balance lookup, serialized by Newtonsoft.Json with the lowercase
 * keys cardnumber and pin.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [Serializable]
    public class RetrieveGiftCardBalanceRequest
    {
        [JsonProperty(PropertyName = "cardnumber")]
        public string CardNumber { get; set; }
        [JsonProperty(PropertyName = "pin")]
        public string Pin { get; set; }
    }
}
