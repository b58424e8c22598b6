/*
 * JSON request body with a single isdefault flag for a billing account.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class SetDefaultBillingAccountRequest
	{
		[JsonProperty(PropertyName = "isdefault")]
		public bool IsDefault
		{
			get;
			set;
		}
	}
}
