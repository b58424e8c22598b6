/*
 * JSON request body carrying a gift card's number and pin, serialized as "cardnumber" and "pin".
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class RetrieveGiftCardBalanceRequest
	{
		[JsonProperty(PropertyName = "cardnumber")]
		public string CardNumber
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "pin")]
		public string Pin
		{
			get;
			set;
		}
	}
}
