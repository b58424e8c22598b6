using System.Collections.Generic;
using System.Linq;
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Core.Services.Order.OrderModification
{
    /// <summary>
    /// A request to add an <see cref="OrderProduct"/>
    /// </summary>
    public class AddProductRequest
    {
        /// <summary>
        /// Both lists are copied from the constructor arguments, so later changes to the caller's
        /// sequences do not affect the request.
        /// </summary>
        private List<OrderProductModifier> _customizations = new List<OrderProductModifier>();

        private List<AddProductRequest> _childProducts = new List<AddProductRequest>();

        /// <summary>
        /// A null customizations or childProducts argument yields an empty collection, so both
        /// collections are never null.
        /// </summary>
        public AddProductRequest(string orderId, string productId, int quantity, string specialInstructions,
                                 string sizeId = null, string name = null,
                                 IEnumerable<OrderProductModifier> customizations = null,
                                 IEnumerable<AddProductRequest> childProducts = null,
                                 double? cost = null, double? calories = null,
                                 bool isSuggestedSell = false)
        {
            OrderId = orderId;
            ProductId = productId;
            Quantity = quantity;
            SpecialInstructions = specialInstructions;
            SizeId = sizeId;
            Name = name;

            _customizations.AddRange(customizations ?? Enumerable.Empty<OrderProductModifier>());
            _childProducts.AddRange(childProducts ?? Enumerable.Empty<AddProductRequest>());
            Cost = cost;
            Calories = calories;
            IsSuggestedSell = isSuggestedSell;
        }

        /// <summary>
        /// Settable, unlike most properties, so the order id can be assigned after construction.
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// The SizeId value of the new <see cref="OrderProduct"/>
        /// </summary>
        public string SizeId { get; }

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

        /// <summary>
        /// The Customizations value of the new <see cref="OrderProduct"/>
        /// </summary>
        public IReadOnlyCollection<OrderProductModifier> Customizations
        {
            get { return _customizations; }
        }

        public IReadOnlyCollection<AddProductRequest> ChildProducts
        {
            get { return _childProducts; }
        }

        /// <summary>
        /// Cost of product
        /// </summary>
        public double? Cost { get; }

        /// <summary>
        /// Calories of product
        /// </summary>
        public double? Calories { get; }

        /// <summary>
        /// Size name
        /// </summary>
        public string SizeName { get; set; }


        public string SpecialInstructions { get; }

        /// <summary>
        /// Defaults to false when not given.
        /// </summary>
        public bool IsSuggestedSell { get; }
    }
}
