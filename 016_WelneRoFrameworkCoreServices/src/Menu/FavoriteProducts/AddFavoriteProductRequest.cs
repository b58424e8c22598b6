/*
 * Holds the data for adding a favorite: product, size, name, modifiers with quantities, and nested
 * child requests of the same type, so one request can describe a product tree. The constructor
 * copies the modifier and child sequences into lists, so later changes to the source sequences do
 * not show in the request.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class AddFavoriteProductRequest
    {
        public AddFavoriteProductRequest(string productId,
                                              string sizeId,
                                              string name,
                                              IEnumerable<AddRemoveFavoriteProductModifier> modifiers,
                                              IEnumerable<AddFavoriteProductRequest> childProducts)
        {
            ProductId = productId;
            SizeId = sizeId;
            Name = name;
            // Null modifiers or children are not replaced by empty lists here; ToList throws
            // ArgumentNullException for them.
            Modifiers = modifiers.ToList();
            ChildProducts = childProducts.ToList();
        }

        public string ProductId { get; }

        public string SizeId { get; }

        public string Name { get; }

        /// <summary>
        /// The constructor leaves this at 0; AddFavoriteProductCommand sets it on the top-level
        /// request from the ordering state.
        /// </summary>
        public long LocationId { get; set; }

        public IReadOnlyCollection<AddRemoveFavoriteProductModifier> Modifiers { get; }

        public IReadOnlyCollection<AddFavoriteProductRequest> ChildProducts { get; }
    }

    public class AddRemoveFavoriteProductModifier
    {
        public string ModifierId { get; set; }

        public int Quantity { get; set; }
    }
}
