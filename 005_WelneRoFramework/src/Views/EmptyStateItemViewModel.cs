using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents an empty state item view model that has loading status.
    /// </summary>
    public class EmptyStateItemViewModel : ViewModel, IViewModelWithLoadingStatus
    {
        private EmptyStateViewModel _emptyStateViewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyStateItemViewModel"/> class.
        /// </summary>
        /// <param name="emptyStateViewModel">The empty state view model being decorated.</param>
        private EmptyStateItemViewModel(EmptyStateViewModel emptyStateViewModel)
        {
            // Goes through the setter so change notification applies.
            EmptyStateViewModel = emptyStateViewModel;
        }

        /// <summary>
        /// Gets the activity indicator view model.
        /// </summary>
        public ActivityIndicatorViewModel ActivityIndicatorViewModel { get; } = new ActivityIndicatorViewModel();

        /// <summary>
        /// Gets the empty state view model.
        /// </summary>
        public EmptyStateViewModel EmptyStateViewModel
        {
            get => _emptyStateViewModel;
            private set => SetProperty(ref _emptyStateViewModel, value);
        }

        /// <summary>
        /// Replaces the shown empty state, e.g. "loading" with "no locations nearby".
        /// </summary>
        /// <param name="emptyStateViewModel">The empty state view model to show.</param>
        public void ChangeEmptyState(EmptyStateViewModel emptyStateViewModel)
        {
            EmptyStateViewModel = emptyStateViewModel;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EmptyStateItemViewModel"/> class.
        /// </summary>
        /// <param name="emptyStateViewModel">The empty state view model.</param>
        /// <returns>New instance of the <see cref="EmptyStateItemViewModel"/> class.</returns>
        public static EmptyStateItemViewModel Create(EmptyStateViewModel emptyStateViewModel)
        {
            // Construction is private; this factory is the only way to create an instance.
            return new(emptyStateViewModel);
        }
    }
}
