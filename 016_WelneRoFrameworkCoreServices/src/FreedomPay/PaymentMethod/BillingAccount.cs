/*
 * Shapes one saved billing account as it appears in JSON, with each property bound to a lowercase
 * key by Newtonsoft.Json. BillingAccountExtensions.ToModel turns it into the read-only
 * BillingAccountModel, and BillingScheme and BillingAccountsResponse carry arrays of it.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingAccount
	{
		[JsonProperty(PropertyName = "accountid")]
		public long Id
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "accounttype")]
		public string AccountType
		{
			get;
			set;
		}

		/// <summary>
		/// Nested object that may be absent from the JSON, in which case ToModel passes a null
		/// balance on.
		/// </summary>
		[JsonProperty(PropertyName = "balance")]
		public BillingBalance Balance
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "cardsuffix")]
		public string CardSuffix
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "cardtype")]
		public string CardType
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "description")]
		public string Description
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "expiration")]
		public string Expiration
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "isdefault")]
		public bool IsDefault
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "removable")]
		public bool IsRemovable
		{
			get;
			set;
		}
	}
}
