using System.Linq;

namespace WelneRo.BrilaRex.Platform.Client.Services.Platform.Models
{
    /// <summary>Images of the product</summary>
    public class Images : WelneRo.Framework.Client.Services.Platform.IImages
    {
        /// <summary>
        /// Initializes a new instance of the Images class.
        /// </summary>
        public Images() { }

        /// <summary>
        /// Initializes a new instance of the Images class.
        /// </summary>
        /// <param name="thumbnailUrl">Thumbnail URL.</param>
        /// <param name="heroUrl">Hero URL.</param>
        /// <param name="defaultUrl">Default URL.</param>
        public Images(string thumbnailUrl = default(string), string heroUrl = default(string), string defaultUrl = default(string))
        {
            ThumbnailUrl = thumbnailUrl;
            HeroUrl = heroUrl;
            DefaultUrl = defaultUrl;
        }

        /// <summary>Thumbnail URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "thumbnailUrl")]
        public string ThumbnailUrl { get; set; }

        /// <summary>Hero URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "heroUrl")]
        public string HeroUrl { get; set; }

        /// <summary>Default URL.</summary>
        [Newtonsoft.Json.JsonProperty(PropertyName = "defaultUrl")]
        public string DefaultUrl { get; set; }
    }
}
