/*
 * Wraps the billingschemes JSON array; the array stays null when the key is absent.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment.PaymentMethod
{
    [Serializable]
    public class GetBillingSchemesResponse
    {
        [JsonProperty(PropertyName = "billingschemes")]
        public BillingScheme[] BillingSchemes { get; set; }
    }
}
