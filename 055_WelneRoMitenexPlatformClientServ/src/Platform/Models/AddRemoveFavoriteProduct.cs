/*
 * Carries a favorite product to add or remove, with its modifiers and nested child products, in
 * the JSON shape read and written by Newtonsoft. The interface view converts between
 * interface-typed lists and the concrete lists that are serialized. Reads hand back a new list
 * holding the same items, and writes convert each item to the concrete type through ToPlatform.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts;
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public class AddRemoveFavoriteProduct : IAddRemoveFavoriteProduct
	{
		IList<IAddRemoveFavoriteProductModifier> IAddRemoveFavoriteProduct.Modifiers
		{
			// Returns a copy of the list, so Add or Remove on the result leaves Modifiers
			// unchanged, though the items themselves are shared; null stays null.
			get { return Modifiers == null ? null : new List<IAddRemoveFavoriteProductModifier>(Modifiers); }
			// Converts each incoming item with ToPlatform into a new list; assigning null sets
			// Modifiers to null instead of throwing.
			set { Modifiers = value == null ? null : value.Select(x => x.ToPlatform<AddRemoveFavoriteProductModifier>()).ToList(); }
		}
		IList<IAddRemoveFavoriteProduct> IAddRemoveFavoriteProduct.ChildProducts
		{
			get { return ChildProducts == null ? null : new List<IAddRemoveFavoriteProduct>(ChildProducts); }
			// Same pattern one level down: child products are converted to the concrete type, and
			// a null list sets ChildProducts to null.
			set { ChildProducts = value == null ? null : value.Select(x => x.ToPlatform<AddRemoveFavoriteProduct>()).ToList(); }
		}
		///<summary>Platform model constructor.</summary>
		public AddRemoveFavoriteProduct()
		{
		}
		///<summary>Platform model constructor with all properties.</summary>
		public AddRemoveFavoriteProduct(string productId = default(string), string sizeId = default(string), string name = default(string), IList<AddRemoveFavoriteProductModifier> modifiers = default(IList<AddRemoveFavoriteProductModifier>), IList<AddRemoveFavoriteProduct> childProducts = default(IList<AddRemoveFavoriteProduct>))
		{
			ProductId = productId;
			SizeId = sizeId;
			Name = name;
			Modifiers = modifiers;
			ChildProducts = childProducts;
		}
		[JsonProperty(PropertyName = "productId")]
		public string ProductId
		{
			get; set;
		}
		[JsonProperty(PropertyName = "sizeId")]
		public string SizeId
		{
			get; set;
		}
		[JsonProperty(PropertyName = "name")]
		public string Name
		{
			get; set;
		}
		[JsonProperty(PropertyName = "modifiers")]
		public IList<AddRemoveFavoriteProductModifier> Modifiers
		{
			get; set;
		}
		[JsonProperty(PropertyName = "childProducts")]
		public IList<AddRemoveFavoriteProduct> ChildProducts
		{
			get; set;
		}
	}
}
