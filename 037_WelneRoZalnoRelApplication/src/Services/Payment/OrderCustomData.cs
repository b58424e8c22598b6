/*
 * A key/value pair for custom order data, serialized by Newtonsoft.Json; both keys are optional.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	[Serializable]
	public class OrderCustomData
	{
		[JsonProperty(PropertyName = "key")]
		public string Key { get; set; }

		[JsonProperty(PropertyName = "value")]
		public string Value { get; set; }
	}
}
