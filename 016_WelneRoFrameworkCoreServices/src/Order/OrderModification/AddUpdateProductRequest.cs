using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// A request to add an <see cref="OrderProduct"/>
    /// </summary>
    public class AddUpdateProductRequest
    {
        /// <summary>
        /// The arguments are copied into private lists, exposed read-only.
        /// </summary>
        private List<OrderProductModifier> _customizations = new List<OrderProductModifier>();

        private List<AddUpdateProductRequest> _childProducts = new List<AddUpdateProductRequest>();

        /// <summary>
        /// A null customizations or childProducts argument yields an empty collection.
        /// </summary>
        public AddUpdateProductRequest(string orderId, string productId, string sizeId, int quantity, string specialInstructions,
                                 string name = null, IEnumerable<OrderProductModifier> customizations = null,
                                 IEnumerable<AddUpdateProductRequest> childProducts = null)
        {
            OrderId = orderId;
            ProductId = productId;
            SizeId = sizeId;
            Quantity = quantity;
            SpecialInstructions = specialInstructions;
            Name = name;

            _customizations.AddRange(customizations ?? Enumerable.Empty<OrderProductModifier>());
            _childProducts.AddRange(childProducts ?? Enumerable.Empty<AddUpdateProductRequest>());
        }

        public string OrderId { get; }

        /// <summary>
        /// The SizeId value of the <see cref="OrderProduct"/>
        /// </summary>
        public string SizeId { get; }

        /// <summary>
        /// The Customizations value of the new <see cref="OrderProduct"/>
        /// </summary>
        public IReadOnlyCollection<OrderProductModifier> Customizations
        {
            get { return _customizations; }
        }

        public IReadOnlyCollection<AddUpdateProductRequest> ChildProducts
        {
            get { return _childProducts; }
        }

        /// <summary>
        /// The ProductId value of the new <see cref="OrderProduct"/>
        /// </summary>
        public string ProductId { get; }

        /// <summary>
        /// The Quantity value of the new <see cref="OrderProduct"/>
        /// </summary>
        public int Quantity { get; }

        /// <summary>
        /// The Name value of the new <see cref="OrderProduct"/>
        /// </summary>
        public string Name { get; }

        public string SpecialInstructions { get; }
    }
}
