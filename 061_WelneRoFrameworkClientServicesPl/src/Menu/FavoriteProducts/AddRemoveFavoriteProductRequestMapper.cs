/*
 * Converts add and remove favorite-product requests into a platform product tree built from
 * caller-chosen TProduct and TModifier classes. Both overloads copy the scalar fields, convert
 * modifiers one by one and convert child products through a two-type-argument ToPlatform, so every
 * level of the tree uses the same concrete types.
 */
using System.Linq;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class AddRemoveFavoriteProductRequestMapper
    {
        public static TProduct ToPlatform<TProduct, TModifier>(this AddFavoriteProductRequest favoriteProduct)
            where TProduct : IAddRemoveFavoriteProduct,
            new()
            where TModifier : IAddRemoveFavoriteProductModifier,
            new()
        {
            // A null request yields default, which is null when TProduct is a class.
            if (favoriteProduct is null)
            {
                return default;
            }

            // Example: 2 modifiers and 1 child with 1 modifier give two TModifier entries and a
            // one-item ChildProducts list; the interface casts make ToList build interface-typed
            // lists, and a null list stays null.
            return new TProduct
            {
                ProductId = favoriteProduct.ProductId,
                SizeId = favoriteProduct.SizeId,
                Name = favoriteProduct.Name,
                Modifiers = favoriteProduct.Modifiers?.Select(x => (IAddRemoveFavoriteProductModifier)x.ToPlatform<TModifier>()).ToList(),
                ChildProducts = favoriteProduct.ChildProducts?.Select(x => (IAddRemoveFavoriteProduct)x.ToPlatform<TProduct, TModifier>()).ToList()
            };
        }

        /// <summary>
        /// Same mapping as the add overload; only the request type differs.
        /// </summary>
        public static TProduct ToPlatform<TProduct, TModifier>(this RemoveFavoriteProductRequest favoriteProduct)
            where TProduct : IAddRemoveFavoriteProduct,
            new()
            where TModifier : IAddRemoveFavoriteProductModifier,
            new()
        {
            if (favoriteProduct is null)
            {
                return default;
            }

            return new TProduct
            {
                ProductId = favoriteProduct.ProductId,
                SizeId = favoriteProduct.SizeId,
                Name = favoriteProduct.Name,
                Modifiers = favoriteProduct.Modifiers?.Select(x => (IAddRemoveFavoriteProductModifier)x.ToPlatform<TModifier>()).ToList(),
                ChildProducts = favoriteProduct.ChildProducts?.Select(x => (IAddRemoveFavoriteProduct)x.ToPlatform<TProduct, TModifier>()).ToList()
            };
        }
    }
}
