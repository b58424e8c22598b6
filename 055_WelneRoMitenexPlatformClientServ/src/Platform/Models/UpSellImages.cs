using Newtonsoft.Json;
using WelneRo.Framework.Client.Services.Platform;

namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    /// <summary>
    /// Image URLs of an up-sell item.
    /// </summary>
    public class UpSellImages : IImages
    {
        /// <summary>
        /// Initializes a new instance of the UpSellImages class.
        /// </summary>
        public UpSellImages()
        {
        }

        /// <summary>
        /// Initializes a new instance of the UpSellImages class.
        /// </summary>
        public UpSellImages(string thumbnailUrl = default(string), string heroUrl = default(string), string defaultUrl = default(string))
        {
            ThumbnailUrl = thumbnailUrl;
            HeroUrl = heroUrl;
            DefaultUrl = defaultUrl;
        }

        [JsonProperty(PropertyName = "thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        [JsonProperty(PropertyName = "heroUrl")]
        public string HeroUrl { get; set; }

        [JsonProperty(PropertyName = "defaultUrl")]
        public string DefaultUrl { get; set; }
    }
}
