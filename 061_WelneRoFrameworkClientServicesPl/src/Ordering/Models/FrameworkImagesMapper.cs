using WelneRo.Framework.Ordering;

namespace WelneRo.Framework.Client.Services.Platform.Ordering.Models
{
    /// <summary>
    /// Maps ordering-service image URLs into the framework's ordering <see cref="Images"/>.
    /// </summary>
    public static class FrameworkImagesMapper
    {
        /// <summary>
        /// Missing images become an <see cref="Images"/> with empty URLs rather than null, since
        /// the upsell item requires images.
        /// </summary>
        public static Images ToFrameworkImages(this IImages model)
        {
            return new Images(model?.ThumbnailUrl, model?.DefaultUrl, model?.HeroUrl);
        }
    }
}
