/*
 * Holds an image card's source and image address: the source is fixed at construction, while the
 * address can change later and notifies bindings only when its text actually differs.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views
{
    /// <summary>
    /// An image card: where its image comes from and the image address or key.
    /// </summary>
    public class ImageCardViewModel : ViewModel
    {
        private string _imageUrl;

        public ImageCardViewModel(ImageSource imageSource, string imageUrl = null)
        {
            ImageSource = imageSource;
            _imageUrl = imageUrl;
        }

        public ImageSource ImageSource { get; }

        public string ImageUrl
        {
            get => _imageUrl;
            set
            {
                // Case-sensitive ordinal comparison, so "a.png" to "A.png" raises a change, while
                // null to null does not.
                if (string.Equals(_imageUrl, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imageUrl = value;
                RaisePropertyChanged(nameof(ImageUrl));
            }
        }
    }
}
