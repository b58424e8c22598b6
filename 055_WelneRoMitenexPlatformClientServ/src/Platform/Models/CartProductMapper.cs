/*
 * Converts a cart product from ICartProduct into the concrete CartProduct, copying scalar fields
 * and converting images, size, modifiers and child products item by item with ToPlatform<T>.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using System.Linq;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
	public static class CartProductMapper
	{
		public static CartProduct ToPlatform(this ICartProduct cartProduct)
		{
			// A null product yields null; Modifiers and ChildProducts are enumerated directly, so
			// both must be non-null in the source.
			return cartProduct == null
			? default
			: new CartProduct
			{
				BaseCost = cartProduct.BaseCost,
				CartProductId = cartProduct.CartProductId,
				Extensions = cartProduct.Extensions,
				Images = cartProduct.Images.ToPlatform<Images>(),
				Name = cartProduct.Name,
				ProductId = cartProduct.ProductId,
				Quantity = cartProduct.Quantity,
				Size = cartProduct.Size.ToPlatform<CartProductSize>(),
				SpecialInstructions = cartProduct.SpecialInstructions,
				TotalCost = cartProduct.TotalCost,
				Modifiers = cartProduct.Modifiers.Select(modifier => modifier.ToPlatform<CartProductModifier>()).ToList(),
				ChildProducts = cartProduct.ChildProducts.Select(product => product.ToPlatform<CartProduct>()).ToList()
			};
		}
	}
}
