/*
 * Value object for one favorite product, holding its size, images, availability, modifiers and
 * nested child products. Every reference-typed property except ProductId and Name creates a
 * default on first read, so callers never see null there. Equality values come only from
 * ProductId, the size id, the modifier ids and the child products. Name, Images, Availability and
 * modifier quantities do not take part.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Menu.FavoriteProducts
{
    public class FavoriteProduct : ValueObject
    {
        public string ProductId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Getters store a new default on first read, so even reading a property sets its backing
        /// field.
        /// </summary>
        public FavoriteProductSize Size
        {
            get => _favoriteProductSize ??= new FavoriteProductSize();
            set => _favoriteProductSize = value;
        }

        public ProductImages Images
        {
            get => _favoriteProductImages ??= new ProductImages();
            set => _favoriteProductImages = value;
        }

        public Availability Availability
        {
            // The default availability is constructed with false.
            get => _availability ??= new Availability(false);
            set => _availability = value;
        }

        public IList<FavoriteProductModifier> Modifiers
        {
            get => _favoriteProductModifiers ??= new List<FavoriteProductModifier>();
            set => _favoriteProductModifiers = value;
        }

        public IList<FavoriteProduct> ChildProducts
        {
            get => _favoriteOrders ??= new List<FavoriteProduct>();
            set => _favoriteOrders = value;
        }

        /// <summary>
        /// Supplies the atomic values for the ValueObject base; collections are folded into single
        /// ints.
        /// </summary>
        protected override IEnumerable<object> GetAtomicValues()
        {
            yield return ProductId;

            // A missing size id yields 0 rather than null.
            yield return Size.Id?.GetHashCode() ?? 0;

            // XOR makes modifier order irrelevant: ids hashing to 5 and 3 give 5^3=6 in either
            // order. Two modifiers with the same id cancel to 0, the same value an empty list
            // gives.
            yield return Modifiers.Any()
                ? Modifiers.Select(x => x.ModifierId.GetHashCode()).Aggregate((x, y) => x ^ y)
                : 0;

            // Each child contributes its own GetHashCode, so nested products are folded in
            // recursively.
            yield return ChildProducts.Any()
                ? ChildProducts.Select(x => x.GetHashCode()).Aggregate((x, y) => x ^ y)
                : 0;
        }

        #region private backing fields

        private IList<FavoriteProductModifier> _favoriteProductModifiers;
        private IList<FavoriteProduct> _favoriteOrders;
        private FavoriteProductSize _favoriteProductSize;
        private ProductImages _favoriteProductImages;
        private Availability _availability;

        #endregion
    }
}
