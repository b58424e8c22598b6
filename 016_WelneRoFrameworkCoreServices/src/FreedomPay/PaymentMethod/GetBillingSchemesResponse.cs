/*
 * JSON envelope whose billingschemes array holds the BillingScheme entries of one response.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class GetBillingSchemesResponse
	{
		[JsonProperty(PropertyName = "billingschemes")]
		public BillingScheme[] BillingSchemes
		{
			get;
			set;
		}
	}
}
