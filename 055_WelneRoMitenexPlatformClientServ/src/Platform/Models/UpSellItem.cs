/*
 * Models a recommended cart product as it is deserialized from JSON, and exposes it to shared
 * ordering code through IUpsellItem.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A product recommended for the cart.
    /// </summary>
    public class UpSellItem : IUpsellItem
    {
        /// <summary>
        /// This explicit interface member returns the concrete UpSellImages through the interface's
        /// IImages type, so JSON can fill the concrete class while callers see the abstraction.
        /// </summary>
        IImages IUpsellItem.Images => Images;

        /// <summary>
        /// Initializes a new instance of the UpSellItem class.
        /// </summary>
        public UpSellItem()
        {
        }

        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// Calories is nullable, so an absent or null value stays null instead of becoming zero.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        [JsonProperty(PropertyName = "isCustomizable")]
        public bool IsCustomizable { get; set; }

        [JsonProperty(PropertyName = "images")]
        public UpSellImages Images { get; set; }
    }
}
