/*
 * JSON model for the three image URLs of a recommended item, mapped to camelCase property names.
 * Both constructors call CustomInit, a partial method that is compiled away unless another part of
 * this partial class implements it.
 */
using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.RecommendationService.Models
{
    public partial class Images
    {
        public Images()
        {
            CustomInit();
        }

        public Images(string thumbnailUrl = default(string), string heroUrl = default(string), string defaultUrl = default(string))
        {
            ThumbnailUrl = thumbnailUrl;
            HeroUrl = heroUrl;
            DefaultUrl = defaultUrl;
            CustomInit();
        }

        static partial void CustomInit();
        [JsonProperty(PropertyName = "thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        [JsonProperty(PropertyName = "heroUrl")]
        public string HeroUrl { get; set; }

        [JsonProperty(PropertyName = "defaultUrl")]
        public string DefaultUrl { get; set; }
    }
}
