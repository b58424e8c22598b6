using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using Newtonsoft.Json;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Platform modifier line inside a cart product. GroupName has no JsonProperty attribute, so
    /// Newtonsoft writes it under its own member name.
    /// </summary>
    public class CartProductModifier : ICartProductModifier
    {
        /// <summary>
        /// The CartProductModifier GroupName
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartProductModifier" /> class.
        /// </summary>
        public CartProductModifier()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CartProductModifier" /> class.
        /// </summary>
        public CartProductModifier(long cartModifierId = 0, string modifierId = null, int quantity = 0, double cost = 0.0, string name = null)
        {
            // Every argument is optional; a bare call gives zero ids, zero quantity and cost, and
            // null strings.
            CartModifierId = cartModifierId;
            ModifierId = modifierId;
            Quantity = quantity;
            Cost = cost;
            Name = name;
        }

        /// <summary>
        /// The modifier's identifier within the cart.
        /// </summary>
        [JsonProperty(PropertyName = "cartModifierId")]
        public long CartModifierId { get; set; }

        /// <summary>
        /// The modifier identifier.
        /// </summary>
        [JsonProperty(PropertyName = "modifierId")]
        public string ModifierId { get; set; }

        /// <summary>
        /// The quantity of the modifier.
        /// </summary>
        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// The cost of the modifier.
        /// </summary>
        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// The modifier name.
        /// </summary>
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
    }
}
