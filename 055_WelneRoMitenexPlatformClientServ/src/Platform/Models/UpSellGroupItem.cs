using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A product suggested as an up-sell.
    /// </summary>
    public class UpSellGroupItem : IUpSellGroupItem
    {
        IImages IUpSellGroupItem.Images
        {
            get => Images;
            set => Images = value == null ? null : new Images { ThumbnailUrl = value.ThumbnailUrl, HeroUrl = value.HeroUrl, DefaultUrl = value.DefaultUrl };
        }

        /// <summary>
        /// Copies an item given through the interface into this model; null stays null.
        /// </summary>
        internal static UpSellGroupItem From(IUpSellGroupItem item)
        {
            if (item == null)
            {
                return null;
            }

            IUpSellGroupItem result = new UpSellGroupItem { ProductId = item.ProductId, Name = item.Name, Cost = item.Cost, Calories = item.Calories };
            result.Images = item.Images;
            return (UpSellGroupItem)result;
        }

        /// <summary>
        /// Initializes a new instance of the UpSellGroupItem class.
        /// </summary>
        public UpSellGroupItem()
        {
        }

        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
    }
}
