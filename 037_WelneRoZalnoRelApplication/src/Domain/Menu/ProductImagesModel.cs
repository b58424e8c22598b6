/*
 * Mutable pair of a full image URL and a thumbnail URL, both null when not given.
 */
namespace WelneRo.ZalnoRel.Application.Domain.Menu
{
    public class ProductImagesModel
    {
        public ProductImagesModel(string imageUrl = default, string thumbnailUrl = default)
        {
            ImageUrl = imageUrl;
            ThumbnailUrl = thumbnailUrl;
        }

        public string ImageUrl { get; set; }
        public string ThumbnailUrl { get; set; }
    }
}
