/*
 * Wraps the "billingaccounts" array returned when stored billing accounts are listed.
 */
using Newtonsoft.Json;
using System;

namespace WelneRo.ZalnoRel.Application.Services.Payment.PaymentMethod
{
    [Serializable]
    public class BillingAccountsResponse
    {
        [JsonProperty(PropertyName = "billingaccounts")]
        public BillingAccount[] BillingAccounts { get; set; }
    }
}
