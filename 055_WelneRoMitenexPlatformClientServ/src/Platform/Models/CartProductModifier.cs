/*
 * Holds one modifier on a cart line: a numeric cart modifier id, a string modifier id, quantity,
 * cost, name and group name, all under camelCase JSON names. It declares no explicit interface
 * members, conversion or validation, so its public properties are used directly.
 */
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models {

    using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
    using Newtonsoft.Json;

    public class CartProductModifier : ICartProductModifier
    {
        public CartProductModifier()
        {
        }

        /// <summary>
        /// All parameters are optional; omitted numbers default to 0 and strings to null.
        /// </summary>
        public CartProductModifier(long cartModifierId = 0L, string modifierId = null, int quantity = 0, double cost = 0d, string name = null, string groupName = null)
        {
            CartModifierId = cartModifierId;
            ModifierId = modifierId;
            Quantity = quantity;
            Cost = cost;
            Name = name;
            GroupName = groupName;
        }

        [JsonProperty(PropertyName = "cartModifierId")]
        public long CartModifierId { get; set; }

        [JsonProperty(PropertyName = "modifierId")]
        public string ModifierId { get; set; }

        [JsonProperty(PropertyName = "quantity")]
        public int Quantity { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "groupName")]
        public string GroupName { get; set; }
    }
}
