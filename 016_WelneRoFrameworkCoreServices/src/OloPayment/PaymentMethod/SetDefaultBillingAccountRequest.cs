/*
 * Body with a single isdefault flag; an instance left unset serializes it as false.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [Serializable]
    public class SetDefaultBillingAccountRequest
    {
        [JsonProperty(PropertyName = "isdefault")]
        public bool IsDefault { get; set; }
    }
}
