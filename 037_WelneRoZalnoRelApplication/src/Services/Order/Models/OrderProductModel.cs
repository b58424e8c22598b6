/*
 * Describes one product line in an order, with its size, customizations, additions and display
 * data, and decides whether two lines hold the same configuration. IsSameConfiguration first
 * compares name, quantity and size, then compares the option lists regardless of their order
 * through OptionComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WelneRo.ZalnoRel.Application.Domain.Menu;

namespace WelneRo.ZalnoRel.Application.Services.Order.Models
{
    public class OrderProductModel
    {
        /// <summary>
        /// Created lazily by the DietaryRestrictions getter, so a read never returns null; even
        /// after null is assigned, the next read creates a new empty list.
        /// </summary>
        private IList<string> _dietaryRestrictions;

        public long Id { get; set; }

        public long ProductId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Null when ProductImages is not set.
        /// </summary>
        public string Image => ProductImages?.ThumbnailUrl;

        public double? BaseCost { get; set; }

        public double TotalCost { get; set; }

        public IList<OrderOptionModel> Customizations { get; set; }

        public IList<OrderOptionModel> Additions { get; set; }

        public OrderSizeModel Size { get; set; }

        public int Quantity { get; set; }

        public string SpecialInstructions { get; set; }

        public bool IsAvailable { get; set; }

        public Domain.FavoriteProduct.FavoriteProduct Model { get; set; }

        public ProductImagesModel ProductImages { get; set; }

        public bool IsUpsell { get; set; }

        public IList<string> DietaryRestrictions
        {
            get => _dietaryRestrictions ??
                        (_dietaryRestrictions = new List<string>());
            set => _dietaryRestrictions = value;
        }

        public bool IsSameConfiguration(OrderProductModel otherProductModel)
        {
            if (ReferenceEquals(this, otherProductModel)) return true;

            // Only name (ignoring case), quantity and size are checked here; ids, costs,
            // availability and special instructions are never compared. Two sizes match if both
            // are null or if they have the same configuration.
            var isSame =
                otherProductModel != null
                && string.Equals(Name, otherProductModel.Name, StringComparison.OrdinalIgnoreCase)
                && Quantity == otherProductModel.Quantity
                && ((Size == null && otherProductModel.Size == null)
                    || (Size != null && otherProductModel.Size != null && Size.IsSameConfiguration(otherProductModel.Size)));

            if (isSame)
            {
                var comparer = new OptionComparer();
                // Both lists are sorted by OptionId before the pairwise comparison, so [B, A]
                // matches [A, B]. Null matches only null, so a null list never equals an empty
                // one.
                var customizationsAreSame = (Customizations == null && otherProductModel.Customizations == null)
                                            || (Customizations != null && otherProductModel.Customizations != null &&
                                                Customizations
                                                    .OrderBy(c => c.OptionId)
                                                    .SequenceEqual(otherProductModel.Customizations
                                                        .OrderBy(c => c.OptionId), comparer));

                // Additions follow the same rule as customizations.
                var additionsAreSame = (Additions == null && otherProductModel.Additions == null)
                                       || (Additions != null && otherProductModel.Additions != null &&
                                           Additions
                                               .OrderBy(c => c.OptionId)
                                               .SequenceEqual(otherProductModel.Additions
                                                   .OrderBy(c => c.OptionId), comparer));

                isSame = isSame && customizationsAreSame && additionsAreSame;
            }

            return isSame;
        }
    }
}
