/*
 * JSON shape of a balance result with an amount, a success flag and a message;
 * BillingBalanceExtensions.ToModel copies it into BillingBalanceModel unchanged.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingBalance
	{
		[JsonProperty(PropertyName = "balance")]
		public double Balance
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "success")]
		public bool Success
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "message")]
		public string Message
		{
			get;
			set;
		}
	}
}
