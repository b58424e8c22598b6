/*
 * One entry of the response's taxes list: a label and its amount.
 */
using Newtonsoft.Json;

namespace WelneRo.Framework.Core.Services.OloPayment
{
	[System.Serializable]
	public class TaxResult
	{
		[JsonProperty("label")]
		public string Label { get; set; }

		[JsonProperty("tax")]
		public double Tax { get; set; }
	}
}
