/*
 * JSON model holding three image URLs for a product. Each constructor argument goes through
 * SelfOrEmpty, and none is rejected for being null.
 */
using FlexiMvvm;
using Newtonsoft.Json;

namespace WelneRo.Framework.Ordering.Legacy
{
    [Preserve(AllMembers = true)]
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
