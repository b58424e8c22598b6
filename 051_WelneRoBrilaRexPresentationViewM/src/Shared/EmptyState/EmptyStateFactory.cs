using FlexiMvvm.Commands;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Shared.EmptyState
{
    /// <summary>
    /// Defines the factory for creating the empty state view models.
    /// </summary>
    public static class EmptyStateFactory
    {
        /// <summary>
        /// Creates a new instance of the <see cref="EmptyStateViewModel"/> with custom data.
        /// </summary>
        public static EmptyStateViewModel CreateCustom(EmptyStateImage image, string title, string description)
        {
            // This overload has no action, so the view model keeps its own default command that
            // does nothing.
            return new EmptyStateViewModel(
                image,
                title,
                description);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="EmptyStateViewModel"/> with custom data.
        /// </summary>
        public static EmptyStateViewModel CreateCustom(EmptyStateImage image, string title, string description, string? actionTitle, Command? actionCommand)
        {
            // Both actionTitle and actionCommand are passed on as given, null included; the view
            // model constructor does not replace a null command with its default.
            return new EmptyStateViewModel(
                image,
                title,
                description,
                actionTitle,
                actionCommand);
        }
    }
}
