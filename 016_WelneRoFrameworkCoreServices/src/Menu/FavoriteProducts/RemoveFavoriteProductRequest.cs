/*
 * Describes a favorite product to remove, mirroring a favorite's id, size, name, modifiers and
 * nested child products. The constructor copies both sequences into lists, so later changes to the
 * caller's sequences do not affect the request.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class RemoveFavoriteProductRequest
    {
        public RemoveFavoriteProductRequest(string productId,
            string sizeId,
            string name,
            IEnumerable<AddRemoveFavoriteProductModifier> modifiers,
            IEnumerable<RemoveFavoriteProductRequest> childProducts)
        {
            ProductId = productId;

            SizeId = sizeId;

            Name = name;

            // ToList throws ArgumentNullException if either sequence is null.
            Modifiers = modifiers.ToList();

            ChildProducts = childProducts.ToList();
        }

        public string ProductId { get; }

        public string SizeId { get; }

        public string Name { get; }

        /// <summary>
        /// LocationId is not set by the constructor and stays null unless assigned afterwards.
        /// </summary>
        public long? LocationId { get; set; }

        public IReadOnlyCollection<AddRemoveFavoriteProductModifier> Modifiers { get; set; }

        public IReadOnlyCollection<RemoveFavoriteProductRequest> ChildProducts { get; set; }
    }
}
