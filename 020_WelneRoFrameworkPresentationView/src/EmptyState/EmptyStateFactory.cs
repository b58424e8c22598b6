/*
 * Static helpers that pass their arguments unchanged to the two EmptyStateViewModel constructors.
 */
using FlexiMvvm.Commands;

namespace WelneRo.Framework.Presentation.Views.EmptyState
{
    public static class EmptyStateFactory
    {
        public static EmptyStateViewModel CreateCustom(EmptyStateImage image, string title, string description)
        {
            return new EmptyStateViewModel(image, title, description);
        }

        /// <summary>
        /// Use this overload when the empty state needs a button, because the other one keeps the
        /// view model's do-nothing default command.
        /// </summary>
        public static EmptyStateViewModel CreateCustom(EmptyStateImage image, string title, string description, string actionTitle, Command actionCommand)
        {
            return new EmptyStateViewModel(image, title, description, actionTitle, actionCommand);
        }
    }
}
