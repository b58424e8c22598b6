/*
 * Converts a favorite product's size, id and name only, between the platform and framework models.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class FavoriteProductSizeMapper
    {
        public static FavoriteProductSize ToFramework(this IFavoriteProductSize size)
        {
            // A null size maps to null, so a product without a size can still be mapped.
            if (size is null)
            {
                return null;
            }

            return new FavoriteProductSize
            {
                Id = size.Id,
                Name = size.Name
            };
        }

        public static T ToPlatform<T>(this IFavoriteProductSize favoriteProductSize) where T : IFavoriteProductSize, new()
        {
            // Reads the source directly, so a non-null size is expected.
            return new T()
            {
                Id = favoriteProductSize.Id,
                Name = favoriteProductSize.Name
            };
        }
    }
}
