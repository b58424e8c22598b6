using Newtonsoft.Json;

namespace WelneRo.ZalnoRel.Platform.Client.Services.MenuService.Models
{
    /// <summary>   Images for products. </summary>
    public class ProductImages
    {
        /// <summary>   Initializes a new instance of the <see cref="ProductImages" /> class. </summary>
        public ProductImages()
        {
        }

        /// <summary>   Initializes a new instance of the <see cref="ProductImages" /> class. </summary>
        /// <param name="imageUrl">         URL of the image. </param>
        /// <param name="thumbnailUrl">     URL of the thumbnail. </param>
        public ProductImages(string imageUrl = default(string), string thumbnailUrl = default(string))
        {
            // Strings are stored without URL validation.
            ImageUrl = imageUrl;
            // ThumbnailUrl may be null independently of ImageUrl.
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
