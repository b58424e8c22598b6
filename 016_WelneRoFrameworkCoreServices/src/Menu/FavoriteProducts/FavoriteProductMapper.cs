/*
 * Converts a FavoriteProduct into add or remove request objects. Child products are mapped by
 * calling the same method again, so the whole nested tree is converted. Each modifier becomes an
 * AddRemoveFavoriteProductModifier, which both request kinds share.
 */
using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public static class FavoriteProductMapper
    {
        /// <summary>
        /// Size, Modifiers and ChildProducts must be non-null, since Size.Id is read and the other
        /// two are enumerated. LocationId stays 0 on every request built here.
        /// </summary>
        public static AddFavoriteProductRequest ToAddFavoriteRequest(this FavoriteProduct favoriteProduct) =>
            new AddFavoriteProductRequest(favoriteProduct.ProductId,
                                          favoriteProduct.Size.Id,
                                          favoriteProduct.Name,
                                          favoriteProduct.Modifiers.Select(x => x.ToAddRemoveFavoriteRequest()).ToList(),
                                          favoriteProduct.ChildProducts.Select(x => x.ToAddFavoriteRequest()).ToList());

        /// <summary>
        /// Same shape as the add mapping, but children are mapped with ToRemoveFavoriteRequest, so
        /// every nested item is a remove request too.
        /// </summary>
        public static RemoveFavoriteProductRequest ToRemoveFavoriteRequest(this FavoriteProduct favoriteProduct) =>
            new RemoveFavoriteProductRequest(favoriteProduct.ProductId,
                                             favoriteProduct.Size.Id,
                                             favoriteProduct.Name,
                                             favoriteProduct.Modifiers.Select(x => x.ToAddRemoveFavoriteRequest()).ToList(),
                                             favoriteProduct.ChildProducts.Select(x => x.ToRemoveFavoriteRequest()).ToList());

        public static AddRemoveFavoriteProductModifier ToAddRemoveFavoriteRequest(this FavoriteProductModifier favoriteProductModifier)
        {
            return new AddRemoveFavoriteProductModifier()
            {
                ModifierId = favoriteProductModifier.ModifierId,
                Quantity = favoriteProductModifier.Quantity
            };
        }
    }
}
