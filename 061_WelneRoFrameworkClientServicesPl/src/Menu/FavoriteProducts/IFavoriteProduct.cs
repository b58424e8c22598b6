/*
 * A favorite product: ID, name, size, images, availability, modifiers with group names, and nested
 * child favorites of this same type.
 */
using System.Collections.Generic;

namespace WelneRo.Framework.Client.Services.Platform.Menu.FavoriteProducts
{
    public interface IFavoriteProduct
    {
        string ProductId { get; set; }
        string Name { get; set; }
        IFavoriteProductSize Size { get; set; }
        IImages Images { get; set; }
        IAvailability Availability { get; set; }
        IList<IFavoriteProductModifier> Modifiers { get; set; }
        IList<IFavoriteProduct> ChildProducts { get; set; }
    }
}
