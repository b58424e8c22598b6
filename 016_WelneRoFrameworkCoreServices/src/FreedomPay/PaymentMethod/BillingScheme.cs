/*
 * JSON shape of one billing scheme: its id, name and type code, capability flags, the input fields
 * it needs, its saved accounts and its settings. BillingSchemeExtensions.ToModel converts it, and
 * GetBillingSchemesResponse carries an array of them.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingScheme
	{
		[JsonProperty(PropertyName = "id")]
		public long Id
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "type")]
		public string Type
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "cancheckbalance")]
		public bool CanCheckBalance
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "supportsfulladdresscollection")]
		public bool SupportsFullAddressCollection
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "supportssaveonfile")]
		public bool SupportsSaveOnFile
		{
			get;
			set;
		}

		/// <summary>
		/// Any of these three arrays may be missing from the JSON and stay null; ToModel keeps them
		/// null.
		/// </summary>
		[JsonProperty(PropertyName = "fields")]
		public BillingFieldInput[] Fields
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "accounts")]
		public BillingAccount[] Accounts
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "biilingsettings")]
		public BillingSettings[] BillingSettings
		{
			get;
			set;
		}
	}
}
