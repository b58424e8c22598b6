/*
 * Turns a domain AddRemoveFavoriteProductModifier into a platform modifier of type T, copying only
 * its id and quantity.
 */
using WelneRo.Framework.Core.Services.Menu.FavoriteProducts;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public static class AddRemoveFavoriteProductModifierMapper
    {
        public static T ToPlatform<T>(this AddRemoveFavoriteProductModifier favoriteProductModifier)
            where T : IAddRemoveFavoriteProductModifier,
            new()
        {
            // A null modifier yields default(T), which is null when T is a class, so null entries
            // in a modifier list map without throwing.
            if (favoriteProductModifier is null)
            {
                return default;
            }

            return new T()
            {
                ModifierId = favoriteProductModifier.ModifierId,
                Quantity = favoriteProductModifier.Quantity
            };
        }
    }
}
