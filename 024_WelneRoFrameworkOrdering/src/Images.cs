/*
 * Holds three image URLs for a product. Newtonsoft.Json creates it through the marked constructor,
 * which passes each URL through SelfOrEmpty before storing it in a read-only property.
 */
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering
{
    [JsonObject]
    public sealed class Images
    {
        [JsonConstructor]
        public Images(string thumbnailUrl, string defaultUrl, string heroUrl)
        {
            ThumbnailUrl = thumbnailUrl.SelfOrEmpty();
            DefaultUrl = defaultUrl.SelfOrEmpty();
            HeroUrl = heroUrl.SelfOrEmpty();
        }

        public string ThumbnailUrl { get; }

        public string DefaultUrl { get; }

        public string HeroUrl { get; }
    }
}
