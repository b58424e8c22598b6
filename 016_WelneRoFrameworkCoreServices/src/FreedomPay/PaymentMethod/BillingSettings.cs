/*
 * JSON name/value pair for one scheme setting, read from a BillingScheme's settings array.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingSettings
	{
		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "value")]
		public string Value
		{
			get;
			set;
		}
	}
}
