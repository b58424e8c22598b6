using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;
using WelneRo.Mitenex.Common.Resources;
using JetBrains.Annotations;

namespace WelneRo.Mitenex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Represents a view model of the empty state.
    /// </summary>
    public class EmptyStateViewModel : ViewModel
    {
        #region Constructors

        public EmptyStateViewModel(
            EmptyStateImage image, 
            string title, 
            string description)
        {
            // All values are read-only after construction. To show a different state, replace the
            // whole view model.
            Image = image;
            Title = title;
            Description = description;
        }

        /// <summary>
        /// Chains to the basic constructor, then sets the action title and command, so passing null
        /// for the command leaves it null.
        /// </summary>
        public EmptyStateViewModel(
            EmptyStateImage image,
            string title,
            string description,
            string actionTitle,
            Command actionCommand)
            : this(image, title, description)
        {
            ActionTitle = actionTitle;
            ActionCommand = actionCommand;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The image to shown in the empty state.
        /// </summary>
        public EmptyStateImage Image { get; }

        /// <summary>
        /// The title to shown in the empty state.
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// The description to shown in the empty state.
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// The optional title to shown in the empty state that represents
        /// the title of the action.
        /// </summary>
        public string ActionTitle { get; }

        /// <summary>
        /// The optional command that should be performed when the action is performed in the empty state.
        /// </summary>
        [CanBeNull]
        public Command ActionCommand { get; } = new RelayCommand("Empty state command", () => { });

        #endregion
    }
}
