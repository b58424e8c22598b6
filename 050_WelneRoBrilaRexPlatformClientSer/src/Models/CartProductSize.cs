using System.Diagnostics.CodeAnalysis;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Platform size line for a cart product. Cost is a double, so sums of sizes and modifiers can
    /// carry floating point rounding.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class CartProductSize : ICartProductSize
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CartProductSize" /> class.
        /// </summary>
        public CartProductSize()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartProductSize" /> class.
        /// </summary>
        public CartProductSize(long cartSizeId = 0, string sizeId = null, double cost = 0.0, string name = null)
        {
            // Defaults give a size with zero cost and no identifiers when no arguments are passed.
            CartSizeId = cartSizeId;
            SizeId = sizeId;
            Cost = cost;
            Name = name;
        }

        /// <summary>
        /// The size's identifier within the cart.
        /// </summary>
        [JsonProperty(PropertyName = "cartSizeId")]
        public long CartSizeId { get; set; }

        /// <summary>
        /// The size identifier.
        /// </summary>
        [JsonProperty(PropertyName = "sizeId")]
        public string SizeId { get; set; }

        /// <summary>
        /// The cost of the size.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// The size name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
