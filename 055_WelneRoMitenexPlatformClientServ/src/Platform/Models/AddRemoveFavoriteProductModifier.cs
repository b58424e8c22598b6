/*
 * Describes one modifier on a favorite product as a modifier id and a quantity, serialized by
 * Newtonsoft under camel-case names.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public class AddRemoveFavoriteProductModifier : IAddRemoveFavoriteProductModifier
	{
		///<summary>Platform model constructor.</summary>
		public AddRemoveFavoriteProductModifier()
		{
		}
		///<summary>Platform model constructor with all properties.</summary>
		public AddRemoveFavoriteProductModifier(string modifierId = default(string), int quantity = default(int))
		{
			ModifierId = modifierId;
			// Quantity defaults to 0 when omitted, both in this constructor and when the JSON
			// lacks the field.
			Quantity = quantity;
		}
		[JsonProperty(PropertyName = "modifierId")]
		public string ModifierId
		{
			get; set;
		}
		[JsonProperty(PropertyName = "quantity")]
		public int Quantity
		{
			get; set;
		}
	}
}
