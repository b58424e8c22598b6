using System.Text;
using Xamarin.Essentials;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents the recommended values for parameters
    /// of Sitecore image GET endpoint.
    /// </summary>
    public static class SitecoreImageQueryString
    {
        /// <summary>
        /// Creates a query string for an image that occupies the full screen width.
        /// </summary>
        /// <remarks>
        /// This method uses <c>iar</c> value to be true.
        /// </remarks>
        /// <returns>The query string for an image that occupies the full screen width.</returns>
        public static string GetForFullscreenWidthImage()
        {
            // Uses the display width in pixels, truncated to an integer.
            return new StringBuilder()
                .AppendFormat("w={0}", (int)DeviceDisplay.MainDisplayInfo.Width) // maximum width of the displayed image
                .Append("&iar=1") // ignore aspect ratio
                .ToString();
        }

        /// <summary>
        /// Creates a query string for a fixed size image.
        /// </summary>
        /// <param name="widthInPoints">
        /// The width of the image in points.
        /// </param>
        /// <param name="heightInPoints">
        /// The height of the image in points.
        /// </param>
        /// <param name="ignoreAspectRatio">
        /// A value indicating whether aspect ratio should be ignored.
        /// </param>
        /// <returns>The query string for a fixed size image.</returns>
        public static string GetForFixedSizeImage(
            int widthInPoints,
            int heightInPoints,
            bool ignoreAspectRatio = false)
        {
            // Points are converted to pixels by display density and truncated; e.g. 100 points at
            // density 2.5 gives w=250.
            return new StringBuilder()
                .AppendFormat("w={0}", (int)(widthInPoints * DeviceDisplay.MainDisplayInfo.Density)) // maximum width of the displayed image
                .AppendFormat("&h={0}", (int)(heightInPoints * DeviceDisplay.MainDisplayInfo.Density)) // maximum height of the displayed image
                .AppendIf(ignoreAspectRatio, "&iar=1") // ignore aspect ratio
                .ToString();
        }
    }
}
