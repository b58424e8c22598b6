using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Defines a view model that represents an empty state.
    /// </summary>
    /// <remarks>
    /// Empty state displays some content in case when data is absent and user will not get something useful otherwise.
    /// </remarks>
    public class EmptyStateViewModel : ViewModel
    {
        /// <summary>
        /// Gets the image for the empty state.
        /// </summary>
        public EmptyStateImage Image { get; }

        /// <summary>
        /// Gets the title for the empty state.
        /// </summary>
        public string? Title { get; }

        /// <summary>
        /// Gets the description for the empty state.
        /// </summary>
        public string? Description { get; }

        /// <summary>
        /// gets the action title for the empty state.
        /// </summary>
        public string? ActionTitle { get; }

        /// <summary>
        /// Gets the action command for the "action title".
        /// </summary>
        public Command ActionCommand { get; } = new RelayCommand("Empty state action", () => { });

        /// <summary>
        /// Initializes an instance for <see cref="EmptyStateViewModel"/>.
        /// </summary>
        public EmptyStateViewModel(EmptyStateImage image, string? title, string? description)
        {
            Image = image;
            Title = title;
            Description = description;
        }

        /// <summary>
        /// Initializes an instance for <see cref="EmptyStateViewModel"/>.
        /// </summary>
        public EmptyStateViewModel(EmptyStateImage image, string? title, string? description, string? actionTitle, Command? actionCommand)
            : this(image, title, description)
        {
            ActionTitle = actionTitle;
            // This replaces the default command with whatever is passed in, so ActionCommand can
            // be null here even though the property is not nullable.
            ActionCommand = actionCommand;
        }
    }
}
