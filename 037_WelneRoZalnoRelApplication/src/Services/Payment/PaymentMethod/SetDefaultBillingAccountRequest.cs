/*
 * Request body with one flag, serialized as "isdefault".
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class SetDefaultBillingAccountRequest
    {
        [JsonProperty(PropertyName = "isdefault")]
        public bool IsDefault { set; get; }
    }
}
