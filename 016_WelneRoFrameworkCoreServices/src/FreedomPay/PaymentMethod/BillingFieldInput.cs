/*
 * JSON description of one input a billing scheme asks for: its name, input type, label, length
 * limits and whether it is required. BillingFieldInputExtensions.ToModel resolves its name and
 * type strings.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.FreedomPay.PaymentMethod
{
	[Serializable]
	public class BillingFieldInput
	{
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

		[JsonProperty(PropertyName = "label")]
		public string Label
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "minlength")]
		public int MinLength
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "maxlength")]
		public int MaxLength
		{
			get;
			set;
		}

		[JsonProperty(PropertyName = "isMandatory")]
		public bool IsMandatory
		{
			get;
			set;
		}
	}
}
