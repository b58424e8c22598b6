using System;
using FlexiMvvm;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Views
{
    /// <summary>
    /// Represents a an empty state, which is shown when an item source does not have any items.
    /// </summary>
    public sealed class EmptyStateViewModel : ViewModel
    {
        /// <summary>
        /// Backs Empty, which keeps empty strings, no action title and a no-op command.
        /// </summary>
        private EmptyStateViewModel()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyStateViewModel"/> class.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        public EmptyStateViewModel(
                        EmptyStateImage image,
            string title,
            string description)
        {
            Image = image is null
                ? throw new ArgumentNullException(nameof(image))
                : image;

            // Title is optional and null becomes empty, while the description is required.
            Title = title.SelfOrEmpty();

            Description = description is null
                ? throw new ArgumentNullException(nameof(description))
                : string.IsNullOrEmpty(description)
                    ? throw new ArgumentException("Value cannot be null or empty.", nameof(description))
                    : description;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EmptyStateViewModel"/> class.
        /// </summary>
        /// <param name="image">The image.</param>
        /// <param name="title">The title.</param>
        /// <param name="description">The description.</param>
        /// <param name="actionTitle">The action title.</param>
        /// <param name="actionCommand">The action command.</param>
        public EmptyStateViewModel(
            EmptyStateImage image,
            string title,
            string description,
            string actionTitle,
            Command actionCommand)
            : this(image, title, description)
        {
            // Action title and command are both required in this overload; otherwise ActionTitle
            // stays null and the no-op command is used.
            ActionTitle = actionTitle is null
                ? throw new ArgumentNullException(nameof(actionTitle))
                : string.IsNullOrEmpty(actionTitle)
                    ? throw new ArgumentException("Value cannot be null or empty.", nameof(actionTitle))
                    : actionTitle;

            ActionCommand = actionCommand is null
                ? throw new ArgumentNullException(nameof(actionCommand))
                : actionCommand;
        }

        /// <summary>
        /// Gets the empty state view model.
        /// </summary>
        public static EmptyStateViewModel Empty { get; } = new EmptyStateViewModel();

        /// <summary>
        /// Gets the image.
        /// </summary>
        public EmptyStateImage Image { get; } = EmptyStateImage.None;

        /// <summary>
        /// Gets the title.
        /// </summary>
        public string Title { get; } = string.Empty;

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; } = string.Empty;

        /// <summary>
        /// Gets the action title.
        /// </summary>
        public string? ActionTitle { get; }

        /// <summary>
        /// Gets the action command.
        /// </summary>
        public Command ActionCommand { get; } = new RelayCommand("Empty state action", () =>
        {
            // Do nothing.
        });
    }
}
