/*
 * Favorite-product request: product and size IDs, a name, modifier quantities, and child products
 * of this same type, which allows nesting.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public interface IAddRemoveFavoriteProduct
    {
        string ProductId { get; set; }
        string SizeId { get; set; }
        string Name { get; set; }
        IList<IAddRemoveFavoriteProductModifier> Modifiers { get; set; }
        IList<IAddRemoveFavoriteProduct> ChildProducts { get; set; }
    }
}
