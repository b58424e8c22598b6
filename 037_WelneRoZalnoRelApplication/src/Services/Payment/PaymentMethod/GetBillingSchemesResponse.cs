/*
 * Wraps the "billingschemes" array returned when the payment schemes are listed.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class GetBillingSchemesResponse
    {
        [JsonProperty(PropertyName = "billingschemes")]
        public BillingScheme[] BillingSchemes { get; set; }
    }
}
