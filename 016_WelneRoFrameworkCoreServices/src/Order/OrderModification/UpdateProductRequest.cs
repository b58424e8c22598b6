/*
 * Carries the values for updating one order line to the platform invoker, including nested
 * requests for child products. The constructor copies the customizations and child requests into
 * private lists, and the class exposes them only as read-only collections. OrderId is the only
 * value that can change after construction.
 */
using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    public class UpdateProductRequest
    {
        private readonly List<OrderProductModifier> _customizations = new List<OrderProductModifier>();
        /// <summary>
        /// Holds requests of the same type, so a line can describe a tree of child products, each
        /// with its own customizations.
        /// </summary>
        private readonly List<UpdateProductRequest> _childProducts = new List<UpdateProductRequest>();

        public UpdateProductRequest(
            string orderId,
            string productId,
            long orderProductId,
            int quantity,
            string specialInstructions,
            string sizeId = null,
            string name = null,
            IEnumerable<OrderProductModifier> customizations = null,
            IEnumerable<UpdateProductRequest> childProducts = null,
            bool isSuggestedSell = false)
        {
            OrderId = orderId;
            SizeId = sizeId;
            Name = name;
            ProductId = productId;
            OrderProductId = orderProductId;
            Quantity = quantity;
            SpecialInstructions = specialInstructions;
            IsSuggestedSell = isSuggestedSell;
            // A null argument becomes an empty list, so Customizations and ChildProducts are never
            // null. The elements are copied in, so later changes to the caller's sequence are not
            // seen.
            _customizations.AddRange(customizations ?? Enumerable.Empty<OrderProductModifier>());
            _childProducts.AddRange(childProducts ?? Enumerable.Empty<UpdateProductRequest>());
        }

        /// <summary>
        /// The only settable property, so the order id can be filled in or replaced after the
        /// request is built.
        /// </summary>
        public string OrderId { get; set; }

        public string SizeId { get; }

        public string ProductId { get; }

        public long OrderProductId { get; }

        public int Quantity { get; }

        public IReadOnlyCollection<OrderProductModifier> Customizations => _customizations;

        public IReadOnlyCollection<UpdateProductRequest> ChildProducts => _childProducts;

        public string Name { get; }

        public string SpecialInstructions { get; }

        public bool IsSuggestedSell { get; }
    }
}
