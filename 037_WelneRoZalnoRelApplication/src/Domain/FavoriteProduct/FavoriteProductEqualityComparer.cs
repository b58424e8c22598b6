/*
 * Adapts FavoriteProductComparer to IEqualityComparer for sets and LINQ; hashing by Id alone stays
 * consistent because equal products always share an Id.
 */
using System.Collections.Generic;

namespace WelneRo.ZalnoRel.Application.Domain.FavoriteProduct
{
    public class FavoriteProductEqualityComparer : IEqualityComparer<FavoriteProduct>
    {
        public bool Equals(FavoriteProduct firstProduct, FavoriteProduct secondProduct)
        {
            return FavoriteProductComparer.Compare(firstProduct, secondProduct);
        }

        public int GetHashCode(FavoriteProduct obj)
        {
            return obj.Id.GetHashCode();
        }
    }
}
