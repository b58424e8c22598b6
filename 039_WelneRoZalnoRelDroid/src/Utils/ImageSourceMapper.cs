/*
 * Keeps a static table that maps image names to Android drawable ids, filled by
 * RegisterImagesSources. Registration must run before lookups, or every TryGetImageResource call
 * reports a miss.
 */
using System;
using System.Collections.Generic;
using WelneRo.ZalnoRel.Application.Utils;

namespace WelneRo.ZalnoRel.Droid.Utils
{
    /// <summary>
    /// This mapper is responsible for mapping image names to resource ids.
    /// </summary>
    public static class ImageSourceMapper
    {
        private static readonly Lazy<Dictionary<string, int>> _imageResources = new Lazy<Dictionary<string, int>>(() => new Dictionary<string, int>());

        public static bool TryGetImageResource(this ImageDescriptor imageDescriptor, out int imageResource)
        {
            if (imageDescriptor == null || !_imageResources.Value.ContainsKey(imageDescriptor.ImageName))
            {
                // -1 marks a miss; callers should rely on the false return.
                imageResource = -1;
                return false;
            }
            else
            {
                imageResource = _imageResources.Value[imageDescriptor.ImageName];
                return true;
            }
        }

        public static void RegisterImagesSources()
        {
            // Uses indexer assignment rather than Add, so calling registration again overwrites
            // the entry instead of throwing.
            _imageResources.Value[ImageDescriptor.FavoriteImage.ImageName] = Resource.Drawable.icon_favourite_star_unselected;
        }
    }
}
