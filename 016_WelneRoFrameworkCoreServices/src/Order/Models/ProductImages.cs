/*
 * Three image URLs for a product. Each constructor argument is optional and defaults to null, so
 * new ProductImages() has no URLs at all.
 */
namespace WelneRo.Framework.Core.Services.Order.Models
{
    public class ProductImages
    {
        public ProductImages(string thumbnailUrl = null, string heroUrl = null, string defaultUrl = null)
        {
            ThumbnailUrl = thumbnailUrl;
            HeroUrl = heroUrl;
            DefaultUrl = defaultUrl;
        }

        public string ThumbnailUrl { get; set; }
        public string HeroUrl { get; set; }
        public string DefaultUrl { get; set; }
    }
}
