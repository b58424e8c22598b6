/*
 * Holds the size chosen for a cart line: a numeric cart size id, a string size id, its cost and
 * its name, under camelCase JSON names, with no conversion or validation of its own.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Newtonsoft.Json;

    public class CartProductSize : ICartProductSize
    {
        public CartProductSize()
        {
        }

        /// <summary>
        /// Every parameter has a default, so a call with no arguments matches the parameterless
        /// form.
        /// </summary>
        public CartProductSize(long cartSizeId = 0L, string sizeId = null, double cost = 0d, string name = null)
        {
            CartSizeId = cartSizeId;
            SizeId = sizeId;
            Cost = cost;
            Name = name;
        }

        [JsonProperty(PropertyName = "cartSizeId")]
        public long CartSizeId { get; set; }

        [JsonProperty(PropertyName = "sizeId")]
        public string SizeId { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
