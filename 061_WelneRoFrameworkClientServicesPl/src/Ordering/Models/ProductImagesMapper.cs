/*
 * Moves product image URLs between the framework ProductImages and the IImages shape.
 */
using WelneRo.Framework.Core.Services.Order.Models;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    public static class ProductImagesMapper
    {
        public static T ToPlatform<T>(this ProductImages images)
            where T : IImages, new()
        {
            // Only the thumbnail and hero URLs are copied to the platform model, and DefaultUrl is
            // not set.
            var model = new T
            {
                ThumbnailUrl = images.ThumbnailUrl,
                HeroUrl = images.HeroUrl
            };

            return model;
        }

        public static ProductImages ToFramework(this IImages model)
        {
            // A null source yields an empty ProductImages instead of null.
            if (model is null)
            {
                return new ProductImages();
            }

            return new ProductImages(model.ThumbnailUrl, model.HeroUrl, model.DefaultUrl);
        }
    }
}
