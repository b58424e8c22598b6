/*
 * Builds the query string that MvxCachedImageViewBindingExtentions appends to image paths. The
 * string is built from the size and aspect settings held here.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace WelneRo.ZalnoRel.Droid.Bindings
{
    public class ImageBindingParams
    {
        public int DesiredWidthPixels { get; set; }
        public int DesiredHeightPixels { get; set; }
        public bool IgnoreAspectRatio { get; set; }
        public bool IsFullWidth { get; set; }

        /// <summary>
        /// In full-width mode the desired width is replaced by the main display width, cast to int.
        /// </summary>
        private int Width => IsFullWidth ? (int)DeviceDisplay.MainDisplayInfo.Width : DesiredWidthPixels;
        private int Height => DesiredHeightPixels;

        /// <summary>
        /// Width 300 and height 200 give "w=300&amp;h=200". Full width on a 1080-pixel display
        /// gives "w=1080&amp;iar=1", and the height is dropped. If nothing is set, the result is an
        /// empty string.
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
