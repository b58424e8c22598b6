using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   Images for featured products. </summary>
    public class FeaturedProductImages
    {
        /// <summary>   Initializes a new instance of the <see cref="FeaturedProductImages" /> class. </summary>
        public FeaturedProductImages()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="FeaturedProductImages" /> class. </summary>
        /// <param name="imageUrl">         URL of the image. </param>
        /// <param name="thumbnailUrl">     URL of the thumbnail. </param>
        public FeaturedProductImages(string imageUrl = default(string), string thumbnailUrl = default(string))
        {
            // URLs are kept as raw strings without validation.
            ImageUrl = imageUrl;
            // ThumbnailUrl may be null even when ImageUrl is set.
            ThumbnailUrl = thumbnailUrl;
        }

        /// <summary>   Gets or sets URL of the image. </summary>
        /// <value> URL of the image. </value>
        [JsonProperty(PropertyName = "imageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>   Gets or sets URL of the thumbnail. </summary>
        /// <value> URL of the thumbnail. </value>
        [JsonProperty(PropertyName = "thumbnailUrl")]
        public string ThumbnailUrl { get; set; }
    }
}
