namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// Enum for base image sources.
    /// </summary>    
    public enum ImageSource
    {
        /// <summary>
        /// The any source.
        /// </summary>
        Any,

        /// <summary>
        /// The Cloudinary source.
        /// </summary>
        Cloudinary,

        /// <summary>
        /// The Sitecore source.
        /// </summary>
        Sitecore
    }
}
