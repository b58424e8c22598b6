/*
 * An immutable view model for an empty-state placeholder: an image, a title, a description, and an
 * optional action title with its command. The three-argument constructor leaves ActionTitle null.
 */
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.EmptyState
{
    public class EmptyStateViewModel : ViewModel
    {
        /// <summary>
        /// The default is a no-op command, so binding to ActionCommand works even when no action is
        /// supplied.
        /// </summary>
        public Command ActionCommand { get; } = new RelayCommand("Empty state action", () => { });

        public EmptyStateViewModel(EmptyStateImage image, string title, string description)
        {
            Image = image;
            Title = title;
            Description = description;
        }

        /// <summary>
        /// Chains to the basic constructor and then replaces the default command. If null is
        /// passed, ActionCommand becomes null.
        /// </summary>
        public EmptyStateViewModel(EmptyStateImage image, string title, string description, string actionTitle, Command actionCommand)
            : this(image, title, description)
        {
            ActionTitle = actionTitle;
            ActionCommand = actionCommand;
        }

        public EmptyStateImage Image { get; }

        public string Title { get; }

        public string Description { get; }

        public string ActionTitle { get; }
    }
}
