using FlexiMvvm;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// The activity indicator view model.
    /// </summary>
    public sealed class ActivityIndicatorViewModel : ViewModel
    {
        private bool _isLoading;

        /// <summary>
        /// Gets or sets a value indicating whether the view model is loading.
        /// </summary>
        public bool IsLoading
        {
            get => _isLoading;
            // SetProperty raises change notification only when the value actually changes.
            set => SetProperty(ref _isLoading, value);
        }
    }
}
