/*
 * Three settable image URLs: thumbnail, hero and default.
 */
namespace WelneRo.Framework.Client.Services.Platform
{
    public interface IImages
    {
        string ThumbnailUrl { get; set; }

        string HeroUrl { get; set; }

        string DefaultUrl { get; set; }

    }
}
