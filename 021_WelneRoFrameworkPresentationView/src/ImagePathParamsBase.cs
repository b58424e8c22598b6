using Xamarin.Essentials;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>An image path parameters base.</summary>
    public abstract class ImagePathParamsBase
    {
        /// <summary>Gets or sets the width of the desired.</summary>
        ///
        /// <value>The width of the desired.</value>
        public int DesiredWidthPixels { get; set; }

        /// <summary>Gets or sets the height of the desired.</summary>
        ///
        /// <value>The height of the desired.</value>
        public int DesiredHeightPixels { get; set; }

        /// <summary>Gets or sets a value indicating whether the ignore aspect ratio.</summary>
        ///
        /// <value>True if ignore aspect ratio, false if not.</value>
        public bool IgnoreAspectRatio { get; set; }

        /// <summary>Gets or sets a value indicating whether this object is full width.</summary>
        ///
        /// <value>True if this object is full width, false if not.</value>
        public bool IsFullWidth { get; set; }

        /// <summary>Gets the width.</summary>
        ///
        /// <value>The width.</value>
        protected int Width => IsFullWidth
            ? (int) DeviceDisplay.MainDisplayInfo.Width
            : DesiredWidthPixels;

        /// <summary>Gets the height.</summary>
        ///
        /// <value>The height.</value>
        protected int Height => DesiredHeightPixels;

        /// <summary>Gets image path with parameters.</summary>
        ///
        /// <param name="imagePath">Full pathname of the image file.</param>
        ///
        /// <returns>The image path with parameters.</returns>
        public abstract string GetImagePathWithParameters(string imagePath);
    }
}
