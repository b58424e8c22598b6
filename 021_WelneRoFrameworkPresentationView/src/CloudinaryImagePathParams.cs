/*
 * Inserts comma-separated transformation segments after the first "/upload/" in an image path,
 * using the inherited width, height and aspect settings. A null or empty path, a path without that
 * marker, or no applicable setting returns the path unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>Cloudinary image path parameters.</summary>
    public class CloudinaryImagePathParams : ImagePathParamsBase
    {
        private const string PathParameterTag = "/upload/";

        /// <summary>Gets image path with parameters.</summary>
        ///
        /// <param name="imagePath">Full pathname of the image file.</param>
        ///
        /// <returns>The image path with parameters.</returns>
        public override string GetImagePathWithParameters(string imagePath)
        {
            if (string.IsNullOrEmpty(imagePath))
            {
                return imagePath;
            }

            var splitterIndex = imagePath.IndexOf(PathParameterTag, System.StringComparison.OrdinalIgnoreCase);
            if (splitterIndex < 0)
            {
                return imagePath;
            }

            // Moves the index past the marker, so the segments go in front of whatever followed
            // it.
            splitterIndex += PathParameterTag.Length;

            var parameters = new List<string>();

            if (IsFullWidth || DesiredWidthPixels > 0)
            {
                parameters.Add($"w_{Width}");
            }

            // With full width only the display width is sent, so any set height is dropped.
            if (!IsFullWidth && DesiredHeightPixels > 0)
            {
                parameters.Add($"h_{Height}");
            }

            if (IgnoreAspectRatio || IsFullWidth)
            {
                parameters.Add("c_scale");
            }

            if (!parameters.Any())
            {
                return imagePath;
            }

            // The trailing comma separates the segments from the rest of the path: width 200,
            // height 100 and no scaling turn "a/upload/b.jpg" into "a/upload/w_200,h_100,b.jpg".
            return imagePath.Insert(splitterIndex, string.Join(",", parameters) + ",");
        }
    }
}
