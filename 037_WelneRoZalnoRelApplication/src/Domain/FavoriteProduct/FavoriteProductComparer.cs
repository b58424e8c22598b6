/*
 * Decides whether two favorite products match: both must be non-null, with the same Id and Size
 * and the same set of option Ids in their additions and in their customizations. It is shared by
 * FavoriteProduct.Equals and FavoriteProductEqualityComparer.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.ZalnoRel.Application.Domain.FavoriteProduct
{
    public static class FavoriteProductComparer
    {
        public static bool Compare(FavoriteProduct firstProduct, FavoriteProduct secondProduct)
        {
            // Size is compared with string ==, so it is case-sensitive, and two null sizes count
            // as equal.
            return firstProduct != null &&
                   secondProduct != null &&
                   firstProduct.Id == secondProduct.Id &&
                   firstProduct.Size == secondProduct.Size &&
                   AreListsEqual(firstProduct.Additions, secondProduct.Additions) &&
                   AreListsEqual(firstProduct.Customizations, secondProduct.Customizations);
        }

        /// <summary>
        /// Symmetric set difference by OptionId: order, duplicates and Quantity are ignored, so
        /// [A×1, B×2] equals [B×5, A×1, A×1].
        /// </summary>
        private static bool AreListsEqual(IEnumerable<Option> firstCollection, IEnumerable<Option> secondCollection)
        {
            return !(firstCollection.Except(secondCollection, new OptionsEqualityComparer())
                .Union(secondCollection.Except(firstCollection, new OptionsEqualityComparer())))
                .Any();
        }
    }
}
