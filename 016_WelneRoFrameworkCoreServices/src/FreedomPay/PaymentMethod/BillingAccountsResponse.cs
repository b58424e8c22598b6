/*
 * JSON envelope whose billingaccounts array holds the BillingAccount entries of one response.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingAccountsResponse
	{
		[JsonProperty(PropertyName = "billingaccounts")]
		public BillingAccount[] BillingAccounts
		{
			get;
			set;
		}
	}
}
