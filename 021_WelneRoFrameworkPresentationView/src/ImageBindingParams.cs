/*
 * Builds the query string of image size options, read fresh on each call so later property changes
 * take effect.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views
{
    public class ImageBindingParams
    {
        public int DesiredWidthPixels { get; set; }
        
        public int DesiredHeightPixels { get; set; }
        
        public bool IgnoreAspectRatio { get; set; }
        
        public bool IsFullWidth { get; set; }
        
        private int Width => IsFullWidth ? (int)DeviceDisplay.MainDisplayInfo.Width : DesiredWidthPixels;
        
        private int Height => DesiredHeightPixels;

        /// <summary>
        /// Example: IsFullWidth on a 1080-pixel-wide display with height 300 gives
        /// w=1080&amp;iar=1, since full width drops the height; width 200 alone gives w=200; all
        /// values zero or false give an empty string.
        /// </summary>
        public string GetParametersString()
        {
            var parameters = new List<string>();

            if (IsFullWidth || DesiredWidthPixels > 0)
            {
                parameters.Add($"w={Width}");
            }

            if (!IsFullWidth && DesiredHeightPixels > 0)
            {
                parameters.Add($"h={Height}");
            }

            if (IgnoreAspectRatio || IsFullWidth)
            {
                parameters.Add("iar=1");
            }

            return string.Join("&", parameters);
        }
    }
}
