/*
 * Appends the inherited width, height and aspect settings to an image path as a query string of w,
 * h and iar parameters. A null or empty path, or no applicable setting, returns the path
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>Sitecore image path parameters.</summary>
    public class SitecoreImagePathParams : ImagePathParamsBase
    {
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

            // Width 300 with no height and no scaling gives "?w=300". The string is appended as
            // is, without checking whether the path already has a query.
            var argsString = parameters.Any() ? "?" + string.Join("&", parameters) : string.Empty;

            return $"{imagePath}{argsString}";
        }
    }
}
