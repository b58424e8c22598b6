using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Modifier attached to an ordered product; only ModifierId and Quantity carry JsonProperty
    /// names, so the other properties use default property-name mapping.
    /// </summary>
    public class ProductModifier : IOrderProductModifier
    {
        /// <summary>
        /// Gets or sets the order modifier identifier
        /// </summary>
        public long OrderModifierId { get; set; }
        /// <summary>
        /// Gets or sets the cost per modifier
        /// </summary>
        public double Cost { get; set; }
        /// <summary>
        /// Gets or sets the name of the modifier
        /// </summary>
        public string Name { get; set; }
        public ProductModifier() { }

        /// <summary>
        /// The constructor sets only the serialized pair; OrderModifierId, Cost and Name stay at
        /// their defaults.
        /// </summary>
        public ProductModifier(string modifierId = default(string), int quantity = default(int))
        {
            ModifierId = modifierId;
            Quantity = quantity;
        }
        [JsonProperty(PropertyName = "modifierId")]
        public string ModifierId { get; set; }
        /// <summary>
        /// Quantity defaults to 0 when absent from the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }
    }
}
