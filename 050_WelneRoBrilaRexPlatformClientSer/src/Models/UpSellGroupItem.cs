/*
 * Maps one up-sell product between the platform's JSON and the framework's IUpSellGroupItem. Only
 * Images needs converting, because the framework side sees it as IImages.
 */
using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform;
using WelneRo.Framework.Client.Services.Platform.Ordering.Models;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// A product suggested as an up-sell.
    /// </summary>
    public class UpSellGroupItem : IUpSellGroupItem
    {
        IImages IUpSellGroupItem.Images
        {
            get => Images;
            // A read returns the same Images object, while a write converts the incoming IImages
            // through ToPlatform.
            set => Images = value.ToPlatform<Images>();
        }

        [JsonProperty(PropertyName = "productId")]
        public string ProductId { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "cost")]
        public double Cost { get; set; }

        /// <summary>
        /// This is nullable, so a product may arrive without a calories value.
        /// </summary>
        [JsonProperty(PropertyName = "calories")]
        public double? Calories { get; set; }

        [JsonProperty(PropertyName = "images")]
        public Images Images { get; set; }
    }
}
