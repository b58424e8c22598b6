/*
 * A named option whose quantity can be absent, unlike the int quantity on OrderProduct, serialized
 * by Json.NET under camel-case keys.
 */
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace  WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    public class OrderProductOption : IOrderProductOption
    {
        /// <summary>
        /// Gets or sets name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        /// <summary>
        /// Gets or sets quantity.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int? Quantity { get; set; }

        public OrderProductOption() { }

        /// <summary>
        /// Leaving out quantity stores null, not 0.
        /// </summary>
        public OrderProductOption(string name = default(string), int? quantity = default(int?))
        {
            Name = name;
            Quantity = quantity;
        }
    }
}
