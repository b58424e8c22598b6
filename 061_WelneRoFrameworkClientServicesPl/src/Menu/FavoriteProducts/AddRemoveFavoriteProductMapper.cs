/*
 * Re-creates an add/remove favorite product as a new instance of the caller's concrete type
 * TProduct, copying its five properties.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class AddRemoveFavoriteProductMapper
    {
        public static TProduct ToPlatform<TProduct>(this IAddRemoveFavoriteProduct favoriteProduct)
            where TProduct : IAddRemoveFavoriteProduct,
            new()
        {
            // Modifiers and ChildProducts are assigned as they are, without converting their
            // elements to other concrete types.
            return new TProduct()
            {
                ProductId = favoriteProduct.ProductId,
                SizeId = favoriteProduct.SizeId,
                Name = favoriteProduct.Name,
                Modifiers = favoriteProduct.Modifiers,
                ChildProducts = favoriteProduct.ChildProducts
            };
        }
    }
}
