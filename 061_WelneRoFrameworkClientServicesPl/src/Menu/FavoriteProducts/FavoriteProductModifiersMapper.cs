/*
 * Converts favorite-product modifiers into the framework FavoriteProductModifier and into
 * caller-chosen platform types. Which ToPlatform<T> overload runs depends on the static type of
 * the source. An add/remove modifier carries only id and quantity, while a full favorite modifier
 * also carries group name and name.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class FavoriteProductModifiersMapper
    {
        /// <summary>
        /// Reads all four fields from modifier directly, so it expects a non-null source.
        /// </summary>
        public static FavoriteProductModifier ToFramework(this IFavoriteProductModifier modifier)
        {
            return new FavoriteProductModifier
            {
                GroupName = modifier.GroupName,
                Name = modifier.Name,
                Quantity = modifier.Quantity,
                ModifierId = modifier.ModifierId
            };
        }

        /// <summary>
        /// GroupName and Name are not part of this interface, so only id and quantity are carried.
        /// </summary>
        public static T ToPlatform<T>(this IAddRemoveFavoriteProductModifier favoriteProductModifier)
            where T : IAddRemoveFavoriteProductModifier,
            new()
        {
            return new T()
            {
                ModifierId = favoriteProductModifier.ModifierId,
                Quantity = favoriteProductModifier.Quantity
            };
        }

        public static T ToPlatform<T>(this IFavoriteProductModifier favoriteProductModifier)
            where T : IFavoriteProductModifier,
            new()
        {
            return new T()
            {
                GroupName = favoriteProductModifier.GroupName,
                Name = favoriteProductModifier.Name,
                Quantity = favoriteProductModifier.Quantity,
                ModifierId = favoriteProductModifier.ModifierId
            };
        }
    }
}
