/*
 * One name/value billing pair; deserialization fails if either key is missing or null.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	[Serializable]
	public class BillingFieldData
	{
		[JsonProperty(PropertyName = "name", Required = Required.Always)]
		public string Name { get; set; }

		[JsonProperty(PropertyName = "value", Required = Required.Always)]
		public string Value { get; set; }
	}
}
