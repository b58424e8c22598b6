/*
 * Maps favorite products between the platform and framework models. ToFramework builds a framework
 * FavoriteProduct, delegates availability, size, images and modifiers to their own mappers, and
 * calls ToFramework on each child product. ToPlatform<T> copies the same seven properties onto a
 * new T without converting any of them.
 */
using System.Linq;
using WelneRo.Framework.Client.Services.Platform.Ordering;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class FavoriteProductMapper
    {
        /// <summary>
        /// Returns null for null input; a product with 3 child products yields a ChildProducts list
        /// of 3 items, each converted by its own ToFramework call.
        /// </summary>
        public static FavoriteProduct ToFramework(this IFavoriteProduct favoriteProduct)
        {
            if (favoriteProduct is null)
            {
                return null;
            }

            // A null Modifiers or ChildProducts list maps to null, which FavoriteProduct reads as empty.
            return new FavoriteProduct
            {
                ProductId = favoriteProduct.ProductId,
                Name = favoriteProduct.Name,
                Availability = favoriteProduct.Availability.ToFramework(),
                Size = favoriteProduct.Size.ToFramework(),
                Images = ProductImagesMapper.ToFramework(favoriteProduct.Images),
                Modifiers = favoriteProduct.Modifiers?.Select(x => x.ToFramework()).ToList(),
                ChildProducts = favoriteProduct.ChildProducts?.Select(x => x.ToFramework()).ToList()
            };
        }

        public static T ToPlatform<T>(this IFavoriteProduct favoriteProduct)
            where T : IFavoriteProduct,
            new()
        {
            // Each property is assigned as it is, with no mapping of nested values, and
            // favoriteProduct is expected to be non-null.
            return new T()
            {
                Availability = favoriteProduct.Availability,
                Images = favoriteProduct.Images,
                Modifiers = favoriteProduct.Modifiers,
                Name = favoriteProduct.Name,
                Size = favoriteProduct.Size,
                ProductId = favoriteProduct.ProductId,
                ChildProducts = favoriteProduct.ChildProducts
            };
        }
    }
}
