using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// The cached image view model.
    /// </summary>
    public sealed class CachedImageViewModel : ViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CachedImageViewModel"/> class.
        /// </summary>
        /// <param name="imagePath">The image path.</param>
        public CachedImageViewModel(string imagePath)
        {
            // Null paths become empty strings, so bindings never receive null.
            ImagePath = imagePath.SelfOrEmpty();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CachedImageViewModel"/> class.
        /// </summary>
        /// <param name="imagePath">The image path.</param>
        /// <param name="errorPlaceholderImagePath">The error placeholder image path.</param>
        public CachedImageViewModel(string imagePath, string errorPlaceholderImagePath)
            : this(imagePath)
        {
            // Without this overload the placeholder stays empty.
            ErrorPlaceholderImagePath = errorPlaceholderImagePath.SelfOrEmpty();
        }

        /// <summary>
        /// Gets the image path.
        /// </summary>
        public string ImagePath { get; }

        /// <summary>
        /// Gets the error placeholder image path.
        /// </summary>
        public string ErrorPlaceholderImagePath { get; } = string.Empty;
    }
}
