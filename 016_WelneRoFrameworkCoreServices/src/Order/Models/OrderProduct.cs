/*
 * Models one product line in an order, with child products, modifiers, a size and free-form string
 * extensions. The three collection properties create an empty list or dictionary on first read, so
 * reading them never yields null, even after null is assigned. IsSameConfiguration decides whether
 * two lines describe the same choice by comparing name, quantity, size and modifiers.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class OrderProduct
    {
        private IList<OrderProductModifier> _modifiers;
        private IList<OrderProduct> _childProducts;
        private IDictionary<string, string> _extensions;

        public string ProductId { get; set; }
        public string Name { get; set; }
        public double BaseCost { get; set; }
        public long CartProductId { get; set; }

        public IList<OrderProduct> ChildProducts
        {
            get => _childProducts ?? (_childProducts = new List<OrderProduct>());
            set => _childProducts = value;
        }

        public IDictionary<string, string> Extensions
        {
            get => _extensions ?? (_extensions = new Dictionary<string, string>());
            set => _extensions = value;
        }

        public ProductImages Images { get; set; }

        public IList<OrderProductModifier> Modifiers
        {
            get => _modifiers ?? (_modifiers = new List<OrderProductModifier>());
            set => _modifiers = value;
        }

        public int Quantity { get; set; }
        public OrderProductSize Size { get; set; }
        public double TotalCost { get; set; }

        /// <summary>
        /// Null when Images is unset, otherwise the thumbnail URL.
        /// </summary>
        public string Image => Images?.ThumbnailUrl;

        public string SpecialInstructions { get; set; }

        public bool IsSameConfiguration(OrderProduct otherProduct)
        {
            if (ReferenceEquals(this, otherProduct))
            {
                return true;
            }

            // Names match ignoring case and quantities must be equal. Sizes must both be null, or
            // both be set and match by their own IsSameConfiguration. ProductId, costs, child
            // products, extensions and special instructions are not compared.
            var isSameConfiguration = otherProduct != null &&
                                      string.Equals(Name, otherProduct.Name,
                                          System.StringComparison.OrdinalIgnoreCase) &&
                                      Quantity == otherProduct.Quantity &&
                                      ((Size == null && otherProduct.Size == null) ||
                                       (Size != null && otherProduct.Size != null && Size.IsSameConfiguration(otherProduct.Size)));

            if (isSameConfiguration)
            {
                var orderOptionModelComparer = new OrderProductModifierComparer();
                // The Modifiers getter never returns null, so this comes down to comparing both
                // lists sorted by ModifierId. List order therefore does not matter: modifiers [B,
                // A] and [A, B] are compared as [A, B] against [A, B], element by element, with
                // the comparer.
                var modifiersAreEqual = (Modifiers == null && otherProduct.Modifiers == null) ||
                                        (Modifiers != null && otherProduct.Modifiers != null &&
                                         Modifiers.OrderBy(c => c.ModifierId).SequenceEqual(
                                             otherProduct.Modifiers.OrderBy(c => c.ModifierId), orderOptionModelComparer));

                isSameConfiguration &= modifiersAreEqual;
            }

            return isSameConfiguration;
        }
    }
}
