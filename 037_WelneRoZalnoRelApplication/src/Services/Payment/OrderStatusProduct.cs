/*
 * Describes one ordered product for JSON: quantity, total cost, instructions, opaque pass-through
 * text, and the chosen options as OrderStatusProductChoice entries.
 */
using System;
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Application.Services.Payment
{
	[Serializable]
	public class OrderStatusProduct
	{
		[JsonProperty(PropertyName = "name")]
		public string Name { get; set; }

		/// <summary>
		/// No property is marked Required, so a missing quantity reads as 0 and a missing choices
		/// array as null.
		/// </summary>
		[JsonProperty(PropertyName = "quantity")]
		public int Quantity { get; set; }

		[JsonProperty(PropertyName = "totalcost")]
		public double TotalCost { get; set; }

		[JsonProperty(PropertyName = "specialinstructions")]
		public string SpecialInstructions { get; set; }

		[JsonProperty(PropertyName = "custompassthroughdata")]
		public string CustomPassThroughData { get; set; }

		[JsonProperty(PropertyName = "choices")]
		public OrderStatusProductChoice[] Choices { get; set; }
	}
}
