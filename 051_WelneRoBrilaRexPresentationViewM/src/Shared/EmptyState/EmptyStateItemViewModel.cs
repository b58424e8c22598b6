using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Defines a view model for representing the empty state item.
    /// </summary>
    public class EmptyStateItemViewModel : ViewModel
    {
        private EmptyStateViewModel? _emptyState;

        /// <summary>
        /// Gets the empty state data
        /// </summary>
        public EmptyStateViewModel? EmptyState
        {
            get => _emptyState;
            private set
            {
                // Equals is reference equality unless EmptyStateViewModel overrides it, so a
                // different instance with the same data still raises a notification.
                if (Equals(_emptyState, value))
                {
                    return;
                }

                _emptyState = value;
                RaisePropertyChanged(nameof(EmptyState));
            }
        }

        /// <summary>
        /// Creates a new instance with custom data.
        /// </summary>
        public static EmptyStateItemViewModel Create(
            EmptyStateImage image,
            string title,
            string description,
            string? actionTitle = null,
            Command? actionCommand = null)
        {
            // The setter is private, so the object initializer is the only place EmptyState gets
            // set; it stays fixed after creation.
            return new EmptyStateItemViewModel
            {
                EmptyState = EmptyStateFactory.CreateCustom(
                    image,
                    title,
                    description,
                    actionTitle,
                    actionCommand),
            };
        }
    }
}
