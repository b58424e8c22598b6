/*
 * Maps a set of image URLs in two directions: to any IImages implementation the caller names, or
 * to the core Images model, where DefaultUrl is stored as ImageUrl.
 */
namespace WelneRo.Framework.Client.Services.Platform
{
    public static class ImagesMapper
    {        
        public static TImage ToPlatform<TImage>(this IImages images)
            where TImage : IImages, new()
        {
            if (images == null)
            {
                // A null input gives default(TImage), which is null when TImage is a reference
                // type.
                return default;
            }

            return new TImage
            {
                DefaultUrl = images.DefaultUrl,
                HeroUrl = images.HeroUrl,
                ThumbnailUrl = images.ThumbnailUrl
            };
        }

        public static Core.Services.Images ToFramework(this IImages images)
        {
            // Unlike ToPlatform, a null input gives an empty Images instance rather than null.
            if (images == null) return new Core.Services.Images();

            return new Core.Services.Images
            {
                HeroUrl = images.HeroUrl,
                ImageUrl = images.DefaultUrl,
                ThumbnailUrl = images.ThumbnailUrl,
            };
        }
    }
}
