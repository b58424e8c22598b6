/*
 * Process-wide registry from image names to Android resource ids, filled by RegisterImagesSources
 * and read by TryGetImageResource.
 */
using System;
using System.Collections.Generic;

namespace WelneRo.Framework.Presentation.Views
{
    public static class ImageSourceMapper
    {
        private static Lazy<Dictionary<string, int>> _imageResources = new Lazy<Dictionary<string, int>>(() => new Dictionary<string, int>());

        public static bool TryGetImageResource(this ImageDescriptor imageDescriptor, out int imageResource)
        {
            // A null descriptor or an unknown name yields false with -1.
            if (imageDescriptor == null || !_imageResources.Value.ContainsKey(imageDescriptor.ImageName))
            {
                imageResource = -1;
                return false;
            }

            imageResource = _imageResources.Value[imageDescriptor.ImageName];
            return true;
        }

        public static void RegisterImagesSources(Action<IDictionary<string, int>> configurator)
        {
            if (configurator != null)
            {
                // The configurator edits the shared dictionary directly, so repeated calls add to
                // the same set.
                configurator(_imageResources.Value);
            }
        }
    }
}
